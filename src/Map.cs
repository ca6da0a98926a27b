/*
 * Holds one map's race setup and saved progress. Lock state, stars and best time come from
 * PlayerPrefs under constant-plus-id keys, while mode, car limit, scene, weather, laps and star
 * requirement come from GameData tables indexed by id. The constructor sets the AI count by mode.
 * For time-limited maps it also takes the next pass time from a shared MapManager counter, so
 * construction order decides which pass time each such map gets.
 */
using UnityEngine;
using PreviewLabs;

public class Map
{
    //地图解锁状态
    public const string STR_MAPLOCKED = "STR_MAPLOCKED";
    //最佳时间
    public const string STR_BESTMIN = "STR_BESTMIN";
    public const string STR_BESTSECOND = "STR_BESTSECOND";
    public const string STR_BESTMILLISECOND = "STR_BESTMILLISECOND";
    //星星策略
    public const string STR_STAR = "STR_STAR";

    int id;
    bool locked;
    int starLocked; // 解锁需要的星星

    public int aiNum;
    public int aiAcc;
    public int aiMaxSpeed;
    public GameMode gameMode;
    public CarLevel limitCar;
    float passTime;
    int bestMinute;
    int bestSecond;
    float bestMillisecond;
    int starNum;//星星数量
    public int sceneId;
    public int weather;
    public int lap;

    public Map(int id)
    {
        this.id = id;
        // Maps start locked when nothing is saved.
        locked = PlayerPrefs.GetBool(STR_MAPLOCKED + id, true);
        starNum = PlayerPrefs.GetInt(STR_STAR + id, 0);
        bestMinute = PlayerPrefs.GetInt(STR_BESTMIN + id, 0);
        bestSecond = PlayerPrefs.GetInt(STR_BESTSECOND + id, 0);
        bestMillisecond = PlayerPrefs.GetFloat(STR_BESTMILLISECOND + id, 0);
        gameMode = (GameMode)GameData.gamemode[id];
        limitCar = (CarLevel)GameData.limitcar[id];
        sceneId = GameData.sceneID[id];
        weather = GameData.weather[id];
        lap = GameData.lap[id];
        starLocked = GameData.unLockedMapStars[id];
        // A mode not listed here leaves aiNum at its default of 0.
        switch (gameMode)
        {
            case GameMode.Classics:
                this.aiNum = 7;
                break;
            case GameMode.LimitTime:
                // Each LimitTime map reads the current index and then advances it, so the first
                // one built gets limitTimePassTime[0], the second [1], and so on.
                passTime = GameData.limitTimePassTime[MapManager.Instance.limitTimeIndex];
                MapManager.Instance.limitTimeIndex++;
                this.aiNum = 0;
                break;
            case GameMode.OneVsOne:
                this.aiNum = 1;
                break;
            case GameMode.TestDrive:
                this.aiNum = 7;
                break;
            case GameMode.WeedOut:
                this.aiNum = 7;
                break;
        }
    }

    #region prop
    public bool Locked
    {
        get { return locked; }
        set
        {
            locked = value;
            PlayerPrefs.SetBool(STR_MAPLOCKED + Id, value);
        }
    }

    public int Id { get { return id; } }

    public int BestMinute
    {
        get { return bestMinute; }
    }

    public int BestSecond
    {
        get { return bestSecond; }
    }

    public float BestMillisecond
    {
        get { return bestMillisecond; }
    }

    /// <summary>
    /// The best time is kept whole: a new time replaces it when none is stored yet (all parts 0) or
    /// when it is shorter.
    /// </summary>
    public void SetBestTime(int minute, int second, float millisecond)
    {
        // Example: a stored 1, 5, 0.5 sums to 65.5, and a new run of 1, 4, 0.9 sums to 64.9. That
        // is smaller, so all three parts are replaced and saved. An equal time is not saved.
        float best = bestMinute * 60 + bestSecond + bestMillisecond;
        if (best != 0 && minute * 60 + second + millisecond >= best)
        {
            return;
        }
        bestMinute = minute;
        bestSecond = second;
        bestMillisecond = millisecond;
        PlayerPrefs.SetInt(STR_BESTMIN + id, minute);
        PlayerPrefs.SetInt(STR_BESTSECOND + id, second);
        PlayerPrefs.SetFloat(STR_BESTMILLISECOND + id, millisecond);
    }

    public int StarNum
    {
        get { return starNum; }
        set
        {
            // Stars only rise; a lower or equal value is ignored and nothing is written.
            if (value > starNum)
            {
                starNum = value;
                PlayerPrefs.SetInt(STR_STAR + id, value);
            }
        }
    }

    public float PassTime
    {
        get { return passTime; }
    }

    public int StarLocked
    {
        get { return starLocked; }
    }
    #endregion
}
