/*
 * Holds the player's persistent profile: coins, tickets, sign-in day count, a stored date and
 * time, and lock flags for several modes. The constructor loads each one from PlayerPrefs with a
 * default, and each setter writes it back under the same fixed key. The selected car, life and
 * current level are plain fields that are not saved here.
 */
using UnityEngine;
using PreviewLabs;
public class Player
{
    public const string STR_COINS = "STR_COINS";
    // 签到天数
    public const string STR_SGIN = "STR_SGIN";
    public const string STR_TICKETS = "STR_TICKETS";
    // 当前时间  年月日时分秒
    public const string STR_YEAR = "STR_YEAR";
    public const string STR_MOU = "STR_MOU";
    public const string STR_DAY = "STR_DAY";
    public const string STR_HOU = "STR_HOU";
    public const string STR_MIN = "STR_MIN";
    public const string STR_SCE = "STR_SCE";


    //各种模式解锁状态
    public const string STR_AMATERUR_LOCKED = "STR_AMATERUR_LOCKED";
    public const string STR_URBAN_LOCKED = "STR_URBAN_LOCKED";
    public const string STR_CLUB_LOCKED = "STR_CLUB_LOCKED";
    public const string STR_PROFESSIONAL_LOCKED = "STR_PROFESSIONAL_LOCKED";
    public const string STR_CLASSIC_LOCKED = "STR_CLASSIC_LOCKED";

    /// <summary>
    /// The constructor does not load a car, so this stays null until assigned.
    /// </summary>
    public Car car;
    /// <summary>
    /// Not persisted; it starts at 0 on each construction.
    /// </summary>
    public int life;//生命值
    int coins;//金币
    int tickets;
    bool amaterueLocked;
    bool urbanLocked;
    bool clubLocked;
    bool professionalLocked;
    bool classicLocked;
    int signDay;  // 签到的天数
    int year;
    int month;
    int day;
    int hour;
    int minute;
    int second;
    /// <summary>
    /// Starts at 1 on every construction and is never read from or written to PlayerPrefs.
    /// </summary>
    public int curLevel = 1;//当前玩家所选关卡

    public Player()
    {
        // A new profile starts with 1000 coins and 5 tickets.
        coins = PlayerPrefs.GetInt(STR_COINS, 1000);
        signDay = PlayerPrefs.GetInt(STR_SGIN, 0);
        tickets = PlayerPrefs.GetInt(STR_TICKETS, 5);
        // 初始状态为锁住
        amaterueLocked = PlayerPrefs.GetBool(STR_AMATERUR_LOCKED, false);
        urbanLocked = PlayerPrefs.GetBool(STR_URBAN_LOCKED, true);
        clubLocked = PlayerPrefs.GetBool(STR_CLUB_LOCKED, true);
        professionalLocked = PlayerPrefs.GetBool(STR_PROFESSIONAL_LOCKED, true);
        classicLocked = PlayerPrefs.GetBool(STR_CLASSIC_LOCKED, true);
        // 时间
        year = PlayerPrefs.GetInt(STR_YEAR, 2017);
        month = PlayerPrefs.GetInt(STR_MOU, 7);
        day = PlayerPrefs.GetInt(STR_DAY, 31);
        hour = PlayerPrefs.GetInt(STR_HOU, 15);
        minute = PlayerPrefs.GetInt(STR_MIN, 17);
        second = PlayerPrefs.GetInt(STR_SCE, 0);
    }

    #region prop
    // 当前签到的天数
    public int SignDay
    {
        get { return this.signDay; }
        set
        {
            // Any value is accepted and saved as given; no bounds are checked.
            this.signDay = value;
            PlayerPrefs.SetInt(STR_SGIN, value);
        }
    }

    public int Tickets
    {
        get { return this.tickets; }
        set
        {
            this.tickets = value;
            PlayerPrefs.SetInt(STR_TICKETS, this.tickets);
        }
    }

    public int Year
    {
        get { return this.year; }
        set
        {
            // The six time parts are independent; setting one leaves the others as they were.
            this.year = value;
            PlayerPrefs.SetInt(STR_YEAR, this.year);
        }
    }

    public int Month
    {
        get { return this.month; }
        set
        {
            this.month = value;
            PlayerPrefs.SetInt(STR_MOU, this.month);
        }
    }

    public int Day
    {
        get { return this.day; }
        set
        {
            this.day = value;
            PlayerPrefs.SetInt(STR_DAY, this.day);
        }
    }

    public int Hour
    {
        get { return this.hour; }
        set
        {
            this.hour = value;
            PlayerPrefs.SetInt(STR_HOU, this.hour);
        }
    }

    public int Minute
    {
        get { return this.minute; }
        set
        {
            this.minute = value;
            PlayerPrefs.SetInt(STR_MIN, this.minute);
        }
    }

    public int Second
    {
        get { return this.second; }
        set
        {
            this.second = value;
            PlayerPrefs.SetInt(STR_SCE, this.second);
        }
    }

    public int Coins
    {
        get { return coins; }
        set
        {
            coins = value;
            PlayerPrefs.SetInt(STR_COINS, value);
            // Coins is the only setter in this class that flushes right away; the others only call
            // Set.
            PlayerPrefs.Flush();
        }
    }

    public bool AmaterueLocked
    {
        get { return amaterueLocked; }
        set
        {
            // Each lock flag setter updates the field and its key but does not flush.
            amaterueLocked = value;
            PlayerPrefs.SetBool(STR_AMATERUR_LOCKED, value);
        }
    }

    public bool UrbanLocked
    {
        get { return urbanLocked; }
        set
        {
            urbanLocked = value;
            PlayerPrefs.SetBool(STR_URBAN_LOCKED, value);
        }
    }

    public bool ClubLocked
    {
        get { return clubLocked; }
        set
        {
            clubLocked = value;
            PlayerPrefs.SetBool(STR_CLUB_LOCKED, value);
        }
    }

    public bool ProfessionalLocked
    {
        get { return professionalLocked; }
        set
        {
            professionalLocked = value;
            PlayerPrefs.SetBool(STR_PROFESSIONAL_LOCKED, value);
        }
    }

    public bool ClassicLocked
    {
        get { return classicLocked; }
        set
        {
            classicLocked = value;
            PlayerPrefs.SetBool(STR_CLASSIC_LOCKED, value);
        }
    }
    #endregion
}
