/// <summary>
/// Game flow states; menu start sets HOME and the pause view sets PAUSE.
/// </summary>
public enum GameState
{
    HOME,
    CARSSELECT,
    PAUSE,
    OVER,
    PLAY,
    LEVEL
}
