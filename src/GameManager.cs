/*
 * Static facade with no instance state that writes the current game state into GameR's static
 * fields. It forwards platform requests to U3dCall: package checks, rating, sharing, downloads,
 * leaderboards and achievements. Each lifecycle transition is paired with a log line and, for most
 * transitions, an AdsManager call.
 */
using UnityEngine;

public class GameManager {

    /// <summary>
    /// Each lifecycle method below writes GameR.gameState through this setter instead of assigning
    /// the field directly.
    /// </summary>
    public static void SetGameState(GameStateRALMEVEL gs){
        GameR.gameState = gs;
    }

    public static void SetPackage(string pn){
        GameR.packageName = pn;
    }

    public static bool CheckPackage() {
        return U3dCall.CheckPackage(); 
    }

    public static void RateGame() {
        U3dCall.RateGame();
    }

    public static void ShareOther () {
        U3dCall.ShareOther();
    }

    public static void OpenDownload (string pName) {
        U3dCall.OpenDownload(pName);
    }

    public static void ShowLeaderboardsRequested (int maxlevel, int type) {
        U3dCall.ShowLeaderboardsRequested(maxlevel, type);
    }
    public static void ShowAchievementsRequested (int maxlevel) {
        U3dCall.ShowAchievementsRequested(maxlevel);
    }

    public static void GameStart () {
        SetGameState(GameStateRALMEVEL.MENU);
        Debug.Log("RALMEVEL++GameStart");
    }
    /// <summary>
    /// Entering GAMEPLAY shows a full-screen ad first and then hides the banner.
    /// </summary>
    public static void LoadGame (){
        SetGameState(GameStateRALMEVEL.GAMEPLAY);
        Debug.Log("RALMEVEL++LoadGame");
        AdsManager.ShowFullAds ();
        AdsManager.HideBanner();
    }

    public static void GamePause () {
        SetGameState(GameStateRALMEVEL.PAUSE);
        Debug.Log("RALMEVEL++GamePause");
        AdsManager.ShowFullAds ();
    }

    public static void GameOver () {
        SetGameState(GameStateRALMEVEL.GAMEOVER);
        Debug.Log("RALMEVEL++GameOver");
        AdsManager.ShowFullAds ();
    }

    /// <summary>
    /// Sets the same MENU state as GameStart, but makes no ad call.
    /// </summary>
    public static void ExitMenu() {
        SetGameState(GameStateRALMEVEL.MENU);
        Debug.Log("RALMEVEL++ExitMenu");
    }

    public static void ExitGame()
    {
        SetGameState(GameStateRALMEVEL.EXIT);
        Debug.Log("RALMEVEL++ExitGame");
        AdsManager.ShowFullAds ();
    }

    /// <summary>
    /// Changes no game state; it only logs and delegates to AdsManager.GetFreeCoins.
    /// </summary>
    public static void GetFreeCoint () {
        Debug.Log("RALMEVEL++GetFreeCoint");
        AdsManager.GetFreeCoins ();
    }
}
