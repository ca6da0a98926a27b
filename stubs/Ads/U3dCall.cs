// Stand-in for the phone platform's U3dCall bridge (not the real thing): opens no store page,
// rating, sharing, leaderboard or achievement screen; it only logs. The package check, a licence
// check, always refuses.
using UnityEngine;

public class U3dCall
{
    /// <summary>
    /// The platform's package (licence) check: always refuses here.
    /// </summary>
    public static bool CheckPackage()
    {
        Debug.Log("U3dCall.CheckPackage refused");
        return false;
    }

    public static void RateGame()
    {
        Debug.Log("U3dCall.RateGame");
    }

    public static void ShareOther()
    {
        Debug.Log("U3dCall.ShareOther");
    }

    public static void OpenDownload(string packageName)
    {
        Debug.Log("U3dCall.OpenDownload " + packageName);
    }

    public static void ShowLeaderboardsRequested(int maxlevel, int type)
    {
        Debug.Log("U3dCall.ShowLeaderboardsRequested " + maxlevel + " " + type);
    }

    public static void ShowAchievementsRequested(int maxlevel)
    {
        Debug.Log("U3dCall.ShowAchievementsRequested " + maxlevel);
    }
}
