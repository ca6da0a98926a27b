// Stand-in for the ads layer's AdsManager (not the real thing): shows no ads, only logs what it was
// asked to do. GetFreeCoins stands for a rewarded video watched to the end.
using UnityEngine;

public class AdsManager
{
    public static void ShowFullAds()
    {
        Debug.Log("AdsManager.ShowFullAds");
    }

    public static void HideBanner()
    {
        Debug.Log("AdsManager.HideBanner");
    }

    /// <summary>
    /// The rewarded video is watched to the end: credits the reward GameMgr.gt names (500 coins
    /// or 1 ticket).
    /// </summary>
    public static void GetFreeCoins()
    {
        Debug.Log("AdsManager.GetFreeCoins " + GameMgr.gt);
        switch (GameMgr.gt)
        {
            case AdGetType.Coins:
                PlayerManager.Instance.AddCoins(500);
                break;
            case AdGetType.Tickets:
                PlayerManager.Instance.AddTickets(1);
                break;
        }
    }
}
