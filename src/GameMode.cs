/// <summary>
/// Five race modes: Classics, WeedOut, LimitTime, TestDrive and OneVsOne.
/// </summary>
public enum GameMode
{
    Classics,
    WeedOut,
    LimitTime,
    TestDrive,
    OneVsOne
}
