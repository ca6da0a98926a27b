/// <summary>
/// User actions that a view raises through OnSendMessage and presenters switch on. The payload type
/// varies by event, for example int for SelectedMap and bool for Back.
/// </summary>
public enum ViewEvent
{
    Sign,
    MoreGame,
    Back,
    Next,
    LoadScene,

    Exit,
    Rate,
    Share,
    Rank,
    Achievement,
    Set,
    FreeCoins,
    FreeTickets,
    Game1,
    Game2,
    Game3,

    ShowSign,
    PreCar,
    NextCar,
    BuyCar,
    Shop,
    ShowColor,
    ChangeColor,
    ColorRest,
    ApplyColor,
    Upgrade,
    Bonus,

    Sound,
    Blur,
    CameraChange,
    ControlChange,
    MusicVolueChange,
    SoundVolueChange,
    GroyChange,

    Locked,
    SelectedLevel,
    SelectedMap,

    Resume,
    Restart,
    Menu,
    Left,
    Right,
    Brake,
    Pause,
    Full,
    Horn
}
