/// <summary>
/// The five leagues' stars, locks and unlock needs, in the order amateur, urban, club,
/// professional, classic.
/// </summary>
public class SelectGameLevelArgs
{
    public int amateurCurrentStar;
    public int urbanCurrentStar;
    public int clubCurrentStar;
    public int professionCurrentStar;
    public int classicCurrentStar;

    public int amateurAllStar;
    public int urbanAllStar;
    public int clubAllStar;
    public int professionAllStar;
    public int classicAllStar;

    public bool amaLocked;
    public bool urbanLocked;
    public bool clubLocked;
    public bool profeLocked;
    public bool classicLocked;

    public int amaLockedStar;
    public int urbLockedStar;
    public int clubLockedStar;
    public int profeLockedStar;
    public int claLockedStar;
}
