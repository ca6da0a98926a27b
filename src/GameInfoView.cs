/*
 * Drives the in-race heads-up display. Awake caches the fuel image and the speed, rank, car count,
 * lap, timer, best-time and bonus-time labels from the base class lookup tables, then attaches a
 * GameInfoViewPresenter to the same object. Show writes the best time as mm:ss:hh together with
 * the lap and car totals. ShowLimitTime writes one star's time limit into the matching label and
 * makes that label visible.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameInfoView : ViewMono {

    private Vector3 propPos;
    private Vector3 propScale;

    [HideInInspector]
    public Image imgFuel;
    [HideInInspector]
    public Text txtCurrentSpeed;
    [HideInInspector]
    public Text txtCarsNum;
    [HideInInspector]
    public Text txtRank;
    [HideInInspector]
    public Text txtLap;
    [HideInInspector]
    public Text txtNexteltminationTime;

    [HideInInspector]
    public Text txtMinute, txtSecond, txtMilliSecond;

    [HideInInspector]
    public Text txtBestMinute, txtBestSecond, txtBestMilliSecond;

    [HideInInspector]
    public Text txtFlyTime;
    [HideInInspector]
    public Text txtSafeTime;
    [HideInInspector]
    public Text txtFullTime;

    string txtLapNum = "txtLapNum";
    string txtThreeStar = "txtThreeStar";
    string txtTwoStar = "txtTwoStar";
    string txtOneStar = "txtOneStar";
    protected override void Awake()
    {
        // The lookups below read ImgDict and TextDict, which this class never fills itself, so
        // base.Awake has to run before them.
        base.Awake();

        this.imgFuel = ImgDict["imgFuel"];
        this.txtCurrentSpeed = TextDict["txtCurrentSpeed"];
        this.txtRank = TextDict["txtRank"];
        this.txtCarsNum = TextDict["txtCarsNum"];
        this.txtLap = TextDict["txtLap"];
        this.txtNexteltminationTime = TextDict["txtNexteltminationTime"];

        this.txtMinute = TextDict["txtMinute"];
        this.txtSecond = TextDict["txtSecond"];
        this.txtMilliSecond = TextDict["txtMilliSecond"];

        this.txtBestMinute = TextDict["txtBestMinute"];
        this.txtBestSecond = TextDict["txtBestSecond"];
        this.txtBestMilliSecond = TextDict["txtBestMilliSecond"];

        this.txtSafeTime = TextDict["txtSafeTime"];
        this.txtFlyTime = TextDict["txtFlyTime"];
        this.txtFullTime = TextDict["txtFullTime"];

        // The presenter is added only after every field is assigned, so its Awake sees them
        // already set; Unity runs that Awake during AddComponent on an active object.
        gameObject.AddComponent<GameInfoViewPresenter>();
    }

    /// <summary>
    /// Fills the best-time, car count, lap total and current lap; the caller passes minutes, seconds
    /// and the fraction of a second, shown as hundredths.
    /// </summary>
    public void Show(float min, float second, float millisecond, int lap, int carNum, int lapNum)
    {
        txtBestMinute.text = min.ToString("00") + ":";
        txtBestSecond.text = second.ToString("00") + ":";
        // The fraction is scaled to hundredths and rounded by the format, e.g. 0.456 becomes 45.6
        // and shows as 46.
        txtBestMilliSecond.text = (millisecond * 100).ToString("00");

        txtCarsNum.text = "/" + carNum;
        // The lap total goes to a label reached only through its key, with no cached field.
        TextDict[txtLapNum].text = "/" + lapNum;

        txtLap.text = lap.ToString();
    }

    public void ShowLimitTime(float time, int index)
    {
        // Example: 125.7 seconds gives min 2, sec 5.7, second 5, mill about 70 (hundredths).
        int min = (int)time / 60;

        float sec = time - min * 60;
        int second = (int)sec;
        // mill is a fraction below 1, shown as hundredths.
        float mill = (sec - second) * 100;
        // Only 3, 2 and 1 pick a label; any other index leaves every star label and its visibility
        // unchanged.
        switch (index)
        {

            case 3:
                TextDict[txtThreeStar].text = min.ToString("00") + ":" + second.ToString("00") + ":" + mill.ToString("00");
                TextDict[txtThreeStar].gameObject.SetActive(true);
                break;
            case 2:
                TextDict[txtTwoStar].text = min.ToString("00") + ":" + second.ToString("00") + ":" + mill.ToString("00");
                TextDict[txtTwoStar].gameObject.SetActive(true);
                break;
            case 1:
                TextDict[txtOneStar].text = min.ToString("00") + ":" + second.ToString("00") + ":" + mill.ToString("00");
                TextDict[txtOneStar].gameObject.SetActive(true);
                break;
        }

    }
}
