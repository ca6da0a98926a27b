using UnityEngine;

public class GameR {
    /// <summary>
    /// RALMEVELCheck logs an error while this still equals "test", so SetPackage must run before
    /// that Start.
    /// </summary>
    public static string packageName = "test";
    public static GameStateRALMEVEL gameState = GameStateRALMEVEL.MENU;
}
