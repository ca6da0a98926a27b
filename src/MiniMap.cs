/*
 * Draws a minimap. At start it picks the sprite and scale for the active scene, and each physics
 * step it moves and turns every listed marker's image to match its object's position and heading
 * relative to Centre.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class MiniMap : MonoBehaviour
{
    public static MiniMap Instance;
    public Transform Centre;
    public Sprite[] maps;
    public float[] fs;
    public Image map;
    [Range(0.01f, 0.3f)]
    public float f;

    [HideInInspector]
    public List<MapMarker> markers;

    void Awake()
    {
        Instance = this;
        markers = new List<MapMarker>();
    }

    void Start()
    {
        // The active scene's name must parse as an integer index into both maps and fs.
        int index = int.Parse(SceneManager.GetActiveScene().name);
        GetComponent<Image>().sprite = maps[index];
        f = fs[index];
    }

    void FixedUpdate()
    {
        for (int i = 0; i < markers.Count; i++)
        {
            UpdateMarker(markers[i]);
        }
    }

    void UpdateMarker(MapMarker mar)
    {
        Vector3 pos = Vector3.zero;
        // World x and z become map x and y.
        pos.x = (mar.transform.position.x - Centre.position.x) * f;
        pos.y = (mar.transform.position.z - Centre.position.z) * f;

        mar.markerImage.rectTransform.localPosition = pos;
        pos.z = 360 - mar.transform.localEulerAngles.y;
        pos.x = 0;
        pos.y = 0;
        mar.markerImage.rectTransform.localEulerAngles = pos;
    }

}
