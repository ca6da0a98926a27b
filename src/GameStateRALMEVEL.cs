/// <summary>
/// A separate set of flow states, running from NONE to GAMEOVER.
/// </summary>
public enum GameStateRALMEVEL
{
    NONE, MENU,EXIT, PAUSE, GAMEPLAY, GAMEOVER
}
