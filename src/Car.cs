/*
 * Holds one car's catalogue data and upgrade state. Each per-car value is loaded from PlayerPrefs
 * under a key made of a constant plus the car id, falling back to GameData tables indexed by id.
 * Setters write the new value back under the same key, and the read-only properties look up prices
 * and stat values in GameData by the current upgrade level.
 */
using UnityEngine;
using PreviewLabs;

public class Car
{
    public const string STR_CARACTIVE = "C.active";
    public const string INT_SPEEDLEVEL = "INT_SPEEDLEVEL";
    public const string INT_BRAKELEVEL = "INT_BRAKELEVEL";
    public const string INT_FUELLEVEL = "INT_FUELLEVEL";
    public const string INT_ACCLEVEL = "INT_ACCLEVEL";
    public const string STR_COLOR = "STR_COLOR";

    public CarLevel carLevel;
    public float currentFuel;
    public float brakePower;
    public float enginePower;

    public int id;
    bool locked;
    int fuelLevel;
    int speedLevel;
    int brakeLevel;
    int accLevel;
    public float maxSteerAngle;

    public Color color;
    public string name;
    public int price;

    /// <summary>
    /// The id must be a valid index into the prefab list and into every per-car GameData table. The
    /// name comes from the prefab, not from saved data.
    /// </summary>
    public Car(int id)
    {
        this.id = id;
        name = GameContext.gameContext.prefabs[id].name;
        carLevel = (CarLevel)GameData.CarLevel[id];
        // With no saved entry a car starts locked; for id 3 the key is "C.active3".
        locked = PlayerPrefs.GetBool(STR_CARACTIVE + id, true);
        speedLevel = PlayerPrefs.GetInt(INT_SPEEDLEVEL + id, 0);
        brakeLevel = PlayerPrefs.GetInt(INT_BRAKELEVEL + id, 0);
        fuelLevel = PlayerPrefs.GetInt(INT_FUELLEVEL + id, 0);
        accLevel = PlayerPrefs.GetInt(INT_ACCLEVEL + id, 0);
        // Falls back to the table colour when no custom colour has been saved.
        color = PlayerPrefs.GetColor(STR_COLOR + id, GameData.carColors[id]);
        price = GameData.price[id];

    }

    #region prop
    public bool Locked
    {
        get
        {
            return locked;
        }
        set
        {
            locked = value;
            PlayerPrefs.SetBool(STR_CARACTIVE + this.id, value);
            // Only this setter flushes at once; the level setters write without calling Flush.
            PlayerPrefs.Flush();
        }
    }

    public int SpeedLevel
    {
        get { return speedLevel; }
        set
        {
            speedLevel = value;
            PlayerPrefs.SetInt(INT_SPEEDLEVEL + id, value);
        }
    }

    public int BrakeLevel
    {
        get { return brakeLevel; }
        set
        {
            brakeLevel = value;
            PlayerPrefs.SetInt(INT_BRAKELEVEL + id, value);
        }
    }

    public int FuelLevel
    {
        get { return fuelLevel; }
        set
        {
            fuelLevel = value;
            PlayerPrefs.SetInt(INT_FUELLEVEL + id, value);
        }
    }

    public int AccLevel
    {
        get { return accLevel; }
        set
        {
            accLevel = value;
            PlayerPrefs.SetInt(INT_ACCLEVEL + id, value);
        }
    }

    /// <summary>
    /// Level 4 counts as the top upgrade for each stat.
    /// </summary>
    public bool SpeedMax { get { return speedLevel >= 4; } }
    public bool FuelMax { get { return fuelLevel >= 4; } }
    public bool BrakeMax { get { return brakeLevel >= 4; } }
    public bool AccMax { get { return accLevel >= 4; } }

    //等级消费金币
    public int NextSpeedCoins { get { return GameData.maxspeed[speedLevel]; } }
    /// <summary>
    /// Costs are indexed by the current level: at brake level 2 this reads GameData.brake[2].
    /// </summary>
    public int NextBrakeCoins { get { return GameData.brake[this.brakeLevel]; } }
    public int NextFuelCoins { get { return GameData.fuel[this.fuelLevel]; } }
    public int NextAccCoins { get { return GameData.acc[this.accLevel]; } }
    //读取当前等级英里系数
    public float CurrentMaxSpeed { get { return GameData.carSpeed[id][speedLevel]; } }
    /// <summary>
    /// Next values read one entry ahead of the current level, so speed level 1 gives
    /// carSpeed[id][2].
    /// </summary>
    public float NextMaxSpeed { get { return GameData.carSpeed[id][speedLevel + 1]; } }

    public float CurrentBrake { get { return GameData.carBrake[id][brakeLevel]; } }
    public float NextBrake { get { return GameData.carBrake[id][brakeLevel + 1]; } }


    public float CurrentFuel { get { return GameData.carFuel[id][fuelLevel]; } }
    public float NextFuel { get { return GameData.carFuel[id][fuelLevel + 1]; } }


    public float CurrentAcc
    {
        get { return GameData.carAcc[id][this.accLevel]; }
    }

    public float NextAcc
    {
        get { return GameData.carAcc[id][this.accLevel + 1]; }
    }
    #endregion
}
