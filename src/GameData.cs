using UnityEngine;

/// <summary>
/// Fixed tables for the six cars and the 145 maps. Car tables are indexed by car id, map tables by
/// map id, and the AI and unlock tables by tier (0 Amateur to 4 Classic).
/// </summary>
public class GameData
{
    #region car
    /// <summary>
    /// Each car's class, as CarLevel values (C 0, B 1, A 2, S 3).
    /// </summary>
    public static int[] CarLevel = new int[] { 0, 0, 1, 1, 2, 3 };

    /// <summary>
    /// Each car's colour until the player picks another.
    /// </summary>
    public static Color[] carColors = new Color[] { Color.white, Color.red, Color.blue, Color.yellow, Color.black, Color.green };

    /// <summary>
    /// Coins needed to buy each car; car 0 is free.
    /// </summary>
    public static int[] price = new int[] { 0, 8000, 20000, 35000, 60000, 100000 };

    /// <summary>
    /// Top speed by car and speed level 0 to 4.
    /// </summary>
    public static float[][] carSpeed = new float[][]
    {
        new float[] { 150f, 160f, 170f, 180f, 190f },
        new float[] { 162f, 172f, 182f, 192f, 202f },
        new float[] { 174f, 184f, 194f, 204f, 214f },
        new float[] { 186f, 196f, 206f, 216f, 226f },
        new float[] { 198f, 208f, 218f, 228f, 238f },
        new float[] { 210f, 220f, 230f, 240f, 250f }
    };

    /// <summary>
    /// Brake torque by car and brake level 0 to 4.
    /// </summary>
    public static float[][] carBrake = new float[][]
    {
        new float[] { 2000f, 2200f, 2400f, 2600f, 2800f },
        new float[] { 2200f, 2400f, 2600f, 2800f, 3000f },
        new float[] { 2400f, 2600f, 2800f, 3000f, 3200f },
        new float[] { 2600f, 2800f, 3000f, 3200f, 3400f },
        new float[] { 2800f, 3000f, 3200f, 3400f, 3600f },
        new float[] { 3000f, 3200f, 3400f, 3600f, 3800f }
    };

    /// <summary>
    /// Nitro fuel at the start of a race by car and fuel level 0 to 4; a full tank is 30.
    /// </summary>
    public static float[][] carFuel = new float[][]
    {
        new float[] { 10f, 12f, 14f, 16f, 18f },
        new float[] { 11f, 13f, 15f, 17f, 19f },
        new float[] { 12f, 14f, 16f, 18f, 20f },
        new float[] { 13f, 15f, 17f, 19f, 21f },
        new float[] { 14f, 16f, 18f, 20f, 22f },
        new float[] { 15f, 17f, 19f, 21f, 23f }
    };

    /// <summary>
    /// Engine torque by car and acceleration level 0 to 4.
    /// </summary>
    public static float[][] carAcc = new float[][]
    {
        new float[] { 1500f, 1700f, 1900f, 2100f, 2300f },
        new float[] { 1700f, 1900f, 2100f, 2300f, 2500f },
        new float[] { 1900f, 2100f, 2300f, 2500f, 2700f },
        new float[] { 2100f, 2300f, 2500f, 2700f, 2900f },
        new float[] { 2300f, 2500f, 2700f, 2900f, 3100f },
        new float[] { 2500f, 2700f, 2900f, 3100f, 3300f }
    };
    #endregion

    #region upgrade
    /// <summary>
    /// Upgrade costs, indexed by the current level 0 to 3.
    /// </summary>
    public static int[] maxspeed = new int[] { 1000, 2000, 4000, 8000 };
    public static int[] brake = new int[] { 500, 1000, 2000, 4000 };
    public static int[] fuel = new int[] { 800, 1600, 3200, 6400 };
    public static int[] acc = new int[] { 1000, 2000, 4000, 8000 };
    #endregion

    #region map
    /// <summary>
    /// Each map's GameMode (Classics 0, WeedOut 1, LimitTime 2, TestDrive 3, OneVsOne 4).
    /// </summary>
    public static int[] gamemode = new int[]
    {
        0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4,
        0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4,
        0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4,
        0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4,
        0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4,
        0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4,
        0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4, 0, 1, 2, 3, 4,
        0, 1, 2, 3, 4
    };

    /// <summary>
    /// Each map's allowed CarLevel; test-drive maps take their tier's class, the rest any car (4).
    /// </summary>
    public static int[] limitcar = new int[]
    {
        4, 4, 4, 0, 4, 4, 4, 4, 0, 4, 4, 4, 4, 1, 4, 4, 4, 4, 1, 4,
        4, 4, 4, 1, 4, 4, 4, 4, 1, 4, 4, 4, 4, 1, 4, 4, 4, 4, 2, 4,
        4, 4, 4, 2, 4, 4, 4, 4, 2, 4, 4, 4, 4, 2, 4, 4, 4, 4, 2, 4,
        4, 4, 4, 2, 4, 4, 4, 4, 3, 4, 4, 4, 4, 3, 4, 4, 4, 4, 3, 4,
        4, 4, 4, 3, 4, 4, 4, 4, 3, 4, 4, 4, 4, 3, 4, 4, 4, 4, 4, 4,
        4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4,
        4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4, 4,
        4, 4, 4, 4, 4
    };

    /// <summary>
    /// The race scene ("0", "1" or "2") of each map.
    /// </summary>
    public static int[] sceneID = new int[]
    {
        0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1,
        2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0,
        1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2,
        0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1,
        2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0,
        1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2,
        0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1, 2, 0, 1,
        2, 0, 1, 2, 0
    };

    /// <summary>
    /// Each map's weather.
    /// </summary>
    public static int[] weather = new int[]
    {
        0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0,
        0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0, 0, 1,
        1, 1, 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1,
        0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0,
        0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0, 0, 1,
        1, 1, 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1,
        0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0, 0, 1, 1, 1, 0, 0,
        0, 1, 1, 1, 0
    };

    /// <summary>
    /// Laps of each map.
    /// </summary>
    public static int[] lap = new int[]
    {
        2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2,
        2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 2, 3, 3, 3, 3,
        3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3,
        3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3,
        3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3,
        3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3,
        3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3, 3,
        3, 3, 3, 3, 3
    };

    /// <summary>
    /// Total stars that unlock each map.
    /// </summary>
    public static int[] unLockedMapStars = new int[]
    {
        0, 2, 4, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26, 28, 30, 32, 34, 36, 38,
        40, 42, 44, 46, 48, 50, 52, 54, 56, 58, 60, 62, 64, 66, 68, 70, 72, 74, 76, 78,
        80, 82, 84, 86, 88, 90, 92, 94, 96, 98, 100, 102, 104, 106, 108, 110, 112, 114, 116, 118,
        120, 122, 124, 126, 128, 130, 132, 134, 136, 138, 140, 142, 144, 146, 148, 150, 152, 154, 156, 158,
        160, 162, 164, 166, 168, 170, 172, 174, 176, 178, 180, 182, 184, 186, 188, 190, 192, 194, 196, 198,
        200, 202, 204, 206, 208, 210, 212, 214, 216, 218, 220, 222, 224, 226, 228, 230, 232, 234, 236, 238,
        240, 242, 244, 246, 248, 250, 252, 254, 256, 258, 260, 262, 264, 266, 268, 270, 272, 274, 276, 278,
        280, 282, 284, 286, 288
    };

    /// <summary>
    /// Time limit in seconds of each limit-time map, in map id order.
    /// </summary>
    public static int[] limitTimePassTime = new int[]
    {
        100, 99, 98, 97, 96, 95, 94, 93, 92, 91, 90, 89, 88, 87, 86,
        85, 84, 83, 82, 81, 80, 79, 78, 77, 76, 75, 74, 73, 72
    };
    #endregion

    #region tier
    /// <summary>
    /// AI engine torque by tier.
    /// </summary>
    public static int[] aiAcc = new int[] { 1200, 1400, 1600, 1800, 2000 };

    /// <summary>
    /// AI top speed by tier.
    /// </summary>
    public static int[] aiCarMaxSpeed = new int[] { 120, 140, 160, 180, 200 };

    /// <summary>
    /// Total stars that unlock each tier.
    /// </summary>
    public static int[] unLockedStars = new int[] { 0, 20, 72, 132, 190 };
    #endregion
}
