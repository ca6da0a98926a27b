/*
 * Gives a scene object a 10x10 arrow image on the minimap, coloured red for the object tagged
 * Player, and registers it in MiniMap.markers. Destroying the object removes both the image and
 * the registration.
 */
using UnityEngine;
using UnityEngine.UI;

public class MapMarker : MonoBehaviour {
    /// <summary>
    /// 小圆点
    /// </summary>
    [HideInInspector]
    public Image markerImage;

    float markerSize = 10;

    void Start()
    {
        // With no MiniMap instance at Start, no marker is made and markerImage stays null, which
        // OnDestroy checks before cleaning up.
        if (MiniMap.Instance != null)
        {
            //创建一个新的GameObject放到minimap里   就相当于 创建一个小圆点
            GameObject marker = new GameObject("Marker");
            marker.AddComponent<Image>();
            marker.transform.SetParent(MiniMap.Instance.transform);
            markerImage = marker.GetComponent<Image>();
            markerImage.sprite = Resources.Load<Sprite>("arrow");

            markerImage.rectTransform.localPosition = Vector3.zero;
            markerImage.rectTransform.localScale = Vector3.one;
            markerImage.rectTransform.sizeDelta = new Vector2(markerSize, markerSize);

            if (gameObject.tag == "Player")
            {
                markerImage.color = Color.red;
            }
            MiniMap.Instance.markers.Add(this);
        }
    }

    void OnDestroy()
    {
        if (MiniMap.Instance != null && markerImage != null)
        {
            Destroy(markerImage.gameObject);
            MiniMap.Instance.markers.Remove(this);
        }
    }
}
