/// <summary>
/// One map's data for the map screen: a row of the list, or the selected map's details.
/// </summary>
public class MapArgs
{
    public int id;
    public int sceneId;
    public int gameMode;
    public int limitCar;
    public bool locked;
    public int star;
    public int bestMin;
    public int bestSecond;
    public float bestMillisecond;
    public int lockedStarNum;
    public bool isPlay;
}
