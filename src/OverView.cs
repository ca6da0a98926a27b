/*
 * Runs the race results screen. Awake caches the rating popup image and attaches an
 * OverViewPresenter. Show opens the panel and fills the rank, finish time, bonus times and coin
 * totals from one OverArgs, then lights up the earned stars. Buttons become ViewEvent messages,
 * except the close button, which only hides the rating popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class OverView : ViewMono {

    string txtRank = "txtRank";
    string txtTime = "txtTime";
    string txtFlyTime = "txtFlyTime";
    string txtFlyCoins = "txtFlyCoins";
    string txtNitroTime = "txtNitroTime";
    string txtNitroCoins = "txtNitroCoins";
    string txtSafeTime = "txtSafeTime";
    string txtSafeCoins = "txtSafeCoins";
    string txtCoins = "txtCoins";

    [HideInInspector]
    public Image imgRate;
    public Image[] stars;



    protected override void Awake()
    {
        base.Awake();

        this.imgRate = ImgDict["imgRate"];
        gameObject.AddComponent<OverViewPresenter>();
    }

    /// <summary>
    /// Both rating buttons send Rate. base.HandButton is not consulted, and true is returned for
    /// any name.
    /// </summary>
    protected override bool HandButton(GameObject btn)
    {

        switch (btn.name)
        {
            case "btnRank":

                OnSendMessage(ViewEvent.Rank, null);

                break;
            case "btnLevel":
                OnSendMessage(ViewEvent.Achievement, null);
                break;
            case "btnRate":
                OnSendMessage(ViewEvent.Rate, null); 
                break;
            case "btnShare":
                OnSendMessage(ViewEvent.Share, null);
                break;
            case "btnRestart":

                OnSendMessage(ViewEvent.Restart, null);
                break;

            case "btnNext":
                OnSendMessage(ViewEvent.Next, null);
                break;

            case "btnGame1":
                OnSendMessage(ViewEvent.Game1, null);
                break;


            case "btnClose":
                imgRate.gameObject.SetActive(false);
               
                break;
            case "btnRate2":
                OnSendMessage(ViewEvent.Rate, null);
                break;
        }

        return true;
    }


    public void Show(OverArgs oa)
    {
        ShowPanel();

        string sp = ":";
        string format = "00";

        // Lights the first oa.star images, so oa.star must not exceed the length of stars. Images
        // past that count keep whatever color they already had.
        for (int i = 0; i < oa.star; i++)
        {
            stars[i].color = Color.white;
        }

        TextDict[txtRank].text = oa.rank.ToString();
        // The fraction of a second is scaled to hundredths, e.g. 0.5 shows as 50.
        TextDict[txtTime].text = oa.minute.ToString(format) + sp + oa.second.ToString(format) + sp + (oa.millisecond * 100).ToString(format);
        TextDict[txtFlyTime].text = oa.flyTime.ToString(format);
        TextDict[txtFlyCoins].text = oa.flyCoins.ToString();
        TextDict[txtNitroTime].text = oa.NosTime.ToString(format);
        TextDict[txtNitroCoins].text = oa.NosCoins.ToString();
        TextDict[txtSafeTime].text = oa.safeTime.ToString(format);
        TextDict[txtSafeCoins].text = oa.safeCoins.ToString();
        TextDict[txtCoins].text = oa.allCoins.ToString();

    }

}
