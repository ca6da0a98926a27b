/*
 * Runs the level and map selection screen. Awake caches the player's ticket, coin and star labels
 * and attaches a MapViewPresenter. Start records the resting positions that the panel and
 * play-button slides return to. Button presses become ViewEvent messages, and the level buttons
 * send an index from 0 to 4. The presenter drives the three Show methods in turn.
 * ShowSelectGameLevel slides the level panel in and fills its lock and star labels.
 * ShowSelectGameMapList swaps to the map panel and rebuilds its rows from the selectMap template.
 * ShowSelectMap fills one map's details and slides the play button in.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class MapView : ViewMono {

    public GameObject carContatiner;

    public GameObject Load;


    public const string btnBack = "btnBack";

    public const string btnGetFree = "btnGetFree";

    public const string btnPlay = "btnPlay";


    public const string btnAmateur = "btnAmateur";
    public const string btnUnLockedAmateur = "btnUnLockedAmateur";

    public const string btnUrban = "btnUrban";
    public const string btnUnLockedUrban = "btnUnLockedUrban";

    public const string btnClub = "btnClub";
    public const string btnUnLockedClub = "btnUnLockedClub";


    public const string btnProfessional = "btnProfessional";
    public const string btnUnLockedProfe = "btnUnLockedProfe";


    public const string btnClassic = "btnClassic";
    public const string btnUnLockedClassic = "btnUnLockedClassic";
    
    string txtstarAmateur = "txtstarAmateur";
    string txtUnLockedAmateur = "txtUnLockedAmateur";


    string txtstarUrban = "txtstarUrban";
    string txtUnLockedUrban = "txtUnLockedUrban";

    string txtstarClub = "txtstarClub";
    string txtUnLockedClub = "txtUnLockedClub";

    string txtstarProfessional = "txtstarProfessional";
    string txtUnLockedProfe = "txtUnLockedProfe";

    string txtstarClassic = "txtstarClassic";
    string txtUnLockedClassic = "txtUnLockedClassic";

    string txtLimitCar = "txtLimitCar";

    string txtBestTime = "txtBestTime";

    string txtMapDes = "txtMapDes";

    public RectTransform mapContainer;

    public GameObject selectMap;

    string imgSelectGameLevel = "imgSelectGameLevel";
    RectTransform imgSelectGameLevelRct;
    Vector3 imgSelectGameLevelPos;


    string imgSelectGameMap = "imgSelectGameMap";
    RectTransform imgSelectGameMapRct;
    Vector3 imgSelectGameMapPos;

    string imgMap = "imgMap";


    RectTransform BtnPlayRct;
    Vector3 imgBtnPlayFromPos, imgBtnPlayToPos;

    /// <summary>
    /// These are lookup tables indexed by ids in MapArgs: sceneName and sceneSprite by sceneId,
    /// modename and modedes by gameMode, cardes by limitCar. Each id must lie within its array's
    /// length.
    /// </summary>
    public string[] sceneName;
    public Sprite[] sceneSprite;
    public string[] cardes;
    public string[] modedes;
    public string[] modename;

    [HideInInspector]
    public Text txtPlayerTickets;
    [HideInInspector]
    public Text txtPlayerCoins;
    [HideInInspector]
    public Text txtPlayerStars;

    /// <summary>
    /// Holds the rows created by ShowSelectGameMapList, so that the next call can destroy them
    /// before building a new list.
    /// </summary>
    List<GameObject> mapList = new List<GameObject>();

    protected override void Awake()
    {
        base.Awake();
        txtPlayerTickets = TextDict["txtPlayerTickets"];
        txtPlayerCoins = TextDict["txtPlayerCoins"];
        txtPlayerStars = TextDict["txtPlayerStars"];
        gameObject.AddComponent<MapViewPresenter>();

    }

    /// <summary>
    /// Hides the car display while this screen is up; HidePanel shows it again.
    /// </summary>
    public override void ShowPanel()
    {
        base.ShowPanel();
        carContatiner.SetActive(false);
    }

    public override void HidePanel()
    {
        base.HidePanel();
        carContatiner.SetActive(true);
    }

    /// <summary>
    /// Records the positions the slide animations return to, so none of the Show methods may run
    /// before Start has.
    /// </summary>
    void Start()
    {
        imgSelectGameLevelRct = ImgDict[imgSelectGameLevel].GetComponent<RectTransform>();
        imgSelectGameLevelPos = imgSelectGameLevelRct.localPosition;

        BtnPlayRct = ButtonDict[btnPlay].GetComponent<RectTransform>();
        // The play button slides from the position of a placeholder image to where it was laid out
        // in the scene.
        imgBtnPlayFromPos = ImgDict["imgBtnPlayFromPos"].GetComponent<RectTransform>().localPosition;
        imgBtnPlayToPos = BtnPlayRct.localPosition;

        imgSelectGameMapRct = ImgDict[imgSelectGameMap].GetComponent<RectTransform>();
        imgSelectGameMapPos = imgSelectGameMapRct.localPosition;


    }

    /// <summary>
    /// Every case sends an event instead of changing the view directly. base.HandButton is not
    /// consulted, and true is returned for any button name, including unlisted ones.
    /// </summary>
    protected override bool HandButton(GameObject btn) {

        switch (btn.name)
        {
            case btnPlay:

                OnSendMessage(ViewEvent.LoadScene, null);

                break;
            case btnBack:
                
                // The flag tells which panel was open: false for the map list, true for the level
                // panel.
                if (ImgDict[imgSelectGameMap].gameObject.activeSelf)
                {
                    OnSendMessage(ViewEvent.Back, false);
                }
                else
                {
                    OnSendMessage(ViewEvent.Back, true);
                }
                
                break;
            case btnGetFree:
                OnSendMessage(ViewEvent.FreeCoins, null);
                break;

            case "btnGetFreeTicket":
                OnSendMessage(ViewEvent.Shop, null);
                break;

            case "btnGetFreeCoins":
                OnSendMessage(ViewEvent.Shop, null);
                break;


            case btnAmateur:
                OnSendMessage(ViewEvent.SelectedLevel, 0);
                break;

            case btnUrban:
                OnSendMessage(ViewEvent.SelectedLevel, 1);
                break;

            case btnClub:
                OnSendMessage(ViewEvent.SelectedLevel, 2);
                break;

            case btnProfessional:
                OnSendMessage(ViewEvent.SelectedLevel, 3);
                break;

            case btnClassic:
                OnSendMessage(ViewEvent.SelectedLevel, 4);
                break;

        }


   
        return true;
    }


    public void ShowSelectGameLevel(SelectGameLevelArgs sg)
    {
        

        ImgDict[imgSelectGameMap].gameObject.SetActive(false);

        // The level panel starts one screen width to the right and slides back to its stored
        // position over 0.3 seconds.
        Vector3 to = new Vector3(imgSelectGameLevelPos.x + Screen.width, imgSelectGameLevelPos.y, imgSelectGameLevelPos.z);
        UIAnimation.Instance.TransformPosition(imgSelectGameLevelRct, to, imgSelectGameLevelPos, 0.3f, 0f);
        // Each lock button is visible exactly when its level's locked flag is true.
        ButtonDict[btnUnLockedAmateur].gameObject.SetActive(sg.amaLocked);
        ButtonDict[btnUnLockedUrban].gameObject.SetActive(sg.urbanLocked);
        ButtonDict[btnUnLockedClub].gameObject.SetActive(sg.clubLocked);
        ButtonDict[btnUnLockedProfe].gameObject.SetActive(sg.profeLocked);
        ButtonDict[btnUnLockedClassic].gameObject.SetActive(sg.classicLocked);


        TextDict[txtUnLockedAmateur].text = sg.amaLockedStar.ToString();
        TextDict[txtUnLockedUrban].text = sg.urbLockedStar.ToString();
        TextDict[txtUnLockedClub].text = sg.clubLockedStar.ToString();
        TextDict[txtUnLockedProfe].text = sg.profeLockedStar.ToString();
        TextDict[txtUnLockedClassic].text = sg.claLockedStar.ToString();

        // Star progress reads as current/total, e.g. 7 of 15 shows as 7/15.
        TextDict[txtstarAmateur].text = sg.amateurCurrentStar + "/" + sg.amateurAllStar;
        TextDict[txtstarUrban].text = sg.urbanCurrentStar + "/" + sg.urbanAllStar;
        TextDict[txtstarClub].text = sg.clubCurrentStar + "/" + sg.clubAllStar;
        TextDict[txtstarProfessional].text = sg.professionCurrentStar + "/" + sg.professionAllStar;
        TextDict[txtstarClassic].text = sg.classicCurrentStar + "/" + sg.classicAllStar;
    }

    public void ShowSelectGameMapList(List<MapArgs> args)
    {
        // Old rows are destroyed and forgotten first, so repeated calls never stack rows.
        for (int i = 0; i < mapList.Count; i++)
        {
            Destroy(mapList[i]);
        }
        mapList.Clear();

        Vector3 to = new Vector3(imgSelectGameMapPos.x - Screen.width, imgSelectGameMapPos.y, imgSelectGameMapPos.z);

        Vector3 lto = new Vector3(imgSelectGameLevelPos.x + Screen.width, imgSelectGameLevelPos.y, imgSelectGameLevelPos.z);
        // The level panel slides from wherever it is now to one screen width right. The map panel
        // slides in from one screen width left after a 0.1 second delay.
        UIAnimation.Instance.TransformPosition(imgSelectGameLevelRct, imgSelectGameLevelRct.localPosition, lto, 0.3f, 0, true);
        UIAnimation.Instance.TransformPosition(imgSelectGameMapRct, to, imgSelectGameMapPos, 0.3f, 0.1f);
        ImgDict[imgSelectGameLevel].gameObject.SetActive(false);
        ImgDict[imgSelectGameMap].gameObject.SetActive(true);


        // Rows are spaced by the template height plus 10. For example, a 100-high template and 4
        // maps give a 440-high container with rows at y 0, -110, -220 and -330. An empty list
        // leaves the container at height 0.
        float height = selectMap.GetComponent<RectTransform>().sizeDelta.y + 10;
        mapContainer.sizeDelta = new Vector2(mapContainer.sizeDelta.x, args.Count * height);


        for (int i = 0; i < args.Count; i++)
        {
            GameObject go = Instantiate<GameObject>(selectMap);
            // SetParent keeps the world position, so scale and local position are set explicitly
            // right after.
            go.transform.SetParent(mapContainer, true);
            go.transform.localScale = Vector3.one;

            

            go.transform.localPosition = new Vector3(0, -i * (go.GetComponent<RectTransform>().sizeDelta.y + 10), 0);
            MapSelelct mss = go.GetComponent<MapSelelct>();

            // The row's scene and mode names come from sceneName and modename, indexed by the
            // map's sceneId and gameMode.
            mss.Init(args[i].id, sceneName[args[i].sceneId], modename[args[i].gameMode], args[i].star, args[i].lockedStarNum, args[i].locked);
            // Each row reports its id through MapClick, which forwards it as SelectedMap.
            mss.Click += MapClick;
            mapList.Add(go);
        }
        ImgDict[imgSelectGameLevel].gameObject.SetActive(false);
        ImgDict[imgSelectGameMap].gameObject.SetActive(true);
    }

    public void ShowSelectMap(MapArgs args)
    {
        ImgDict[imgMap].sprite = sceneSprite[args.sceneId];
        // The best time is formatted like the other time labels: the fractional part is multiplied
        // by 100, so 0.07 shows as 07.
        TextDict[txtBestTime].text = args.bestMin.ToString("00") + ":" + args.bestSecond.ToString("00") + ":" + (args.bestMillisecond * 100).ToString("00");

        TextDict[txtLimitCar].text = cardes[args.limitCar];

        TextDict[txtMapDes].text = modedes[args.gameMode];

        // When isPlay is false, the play button stays on screen but cannot be pressed.
        ButtonDict[btnPlay].interactable = args.isPlay;
        
        // The play button slides in over 0.2 seconds each time a map is shown, even when it is
        // disabled.
        UIAnimation.Instance.TransformPosition(BtnPlayRct,imgBtnPlayFromPos,imgBtnPlayToPos, 0.2f,0);
    }

    public void MapClick(int id)
    {
        

        OnSendMessage(ViewEvent.SelectedMap, id);
    }
}
