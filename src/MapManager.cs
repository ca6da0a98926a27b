/*
 * Builds the 145 maps at construction and sorts them by index into five tier lists. Each tier's
 * maps get the AI acceleration and top speed from the matching GameData entry. Only map 0 is
 * unlocked here, and it becomes the current map. The tier star properties add up StarNum over one
 * tier's list, which GameMgr's star scoring updates through currentMap.
 */
using UnityEngine;
using System.Collections.Generic;
public class MapManager
{
    public static MapManager Instance;
    public Map currentMap;
    public int limitTimeIndex;
    public List<Map> mapList = new List<Map>();
    public List<Map> Amateur = new List<Map>();
    public List<Map> Urban = new List<Map>();
    public List<Map> Club = new List<Map>();
    public List<Map> Professional = new List<Map>();
    public List<Map> Classic = new List<Map>();
    public MapManager()
    {
        Instance = this;
        // Index ranges are 0–9 Amateur (10 maps), 10–35 Urban (26), 36–65 Club (30), 66–94
        // Professional (29) and 95–144 Classic (50). The same Map objects sit in both mapList and
        // one tier list.
        for (int i = 0; i < 145; i++)
        {
            Map m = new Map(i);
            mapList.Add(m);
            if (i <= 9)
            {
                m.aiAcc = GameData.aiAcc[0];
                m.aiMaxSpeed = GameData.aiCarMaxSpeed[0];
                Amateur.Add(m);
            }
            else if (i <= 35 && i > 9)
            {
                m.aiAcc = GameData.aiAcc[1];
                m.aiMaxSpeed = GameData.aiCarMaxSpeed[1];
                Urban.Add(m);
            }
            else if (i <= 65 && i > 35)
            {
                m.aiAcc = GameData.aiAcc[2];
                m.aiMaxSpeed = GameData.aiCarMaxSpeed[2];
                Club.Add(m);
            }
            else if (i <= 94 && i > 65)
            {
                m.aiAcc = GameData.aiAcc[3];
                m.aiMaxSpeed = GameData.aiCarMaxSpeed[3];
                Professional.Add(m);
            }
            else if (i <= 144 && i > 94)
            {
                m.aiAcc = GameData.aiAcc[4];
                m.aiMaxSpeed = GameData.aiCarMaxSpeed[4];
                Classic.Add(m);
            }
        }
        mapList[0].Locked = false;
        currentMap = mapList[0];
    }


    /// <summary>
    /// Each tier total is recomputed on every read, so it reflects the latest StarNum values.
    /// </summary>
    public int AmateurStar
    {
        get
        {
            int t = 0;
            for (int i = 0; i < Amateur.Count; i++)
            {
                t += Amateur[i].StarNum;
            }
            return t;
        }
    }
    public int UrbanStar
    {
        get
        {
            int t = 0;
            for (int i = 0; i < Urban.Count; i++)
            {
                t += Urban[i].StarNum;
            }
            return t;
        }
    }
    public int ClubStar
    {
        get
        {
            int t = 0;
            for (int i = 0; i < Club.Count; i++)
            {
                t += Club[i].StarNum;
            }
            return t;
        }
    }
    public int ProfessionalStar
    {
        get
        {
            int t = 0;
            for (int i = 0; i < Professional.Count; i++)
            {
                t += Professional[i].StarNum;
            }
            return t;
        }
    }
    public int ClassicStar
    {
        get
        {
            int t = 0;
            for (int i = 0; i < Classic.Count; i++)
            {
                t += Classic[i].StarNum;
            }
            return t;
        }
    }
}
