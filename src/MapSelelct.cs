using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// One track row of the map list; MapView instantiates it and listens to Click, which carries the
/// map id.
/// </summary>
public class MapSelelct : MonoBehaviour
{
    public Text txtSceneName;
    public Text txtModeName;
    public Text txtLockedStar;
    public Image[] stars;
    public GameObject imgLock;

    public Action<int> Click;

    int id;

    void Awake()
    {
        GetComponent<Button>().onClick.AddListener(OnClick);
    }

    /// <summary>
    /// Lights the first star images (white), greys the rest, and shows the lock with the stars it
    /// needs when the map is locked.
    /// </summary>
    public void Init(int id, string sceneName, string modeName, int star, int lockedStarNum, bool locked)
    {
        this.id = id;
        txtSceneName.text = sceneName;
        txtModeName.text = modeName;
        for (int i = 0; i < stars.Length; i++)
        {
            stars[i].color = i < star ? Color.white : Color.gray;
        }
        txtLockedStar.text = lockedStarNum.ToString();
        imgLock.SetActive(locked);
    }

    void OnClick()
    {
        Click(id);
    }
}
