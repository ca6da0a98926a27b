/*
 * Plain holder of one level's index, name, lock, stars and best time.
 */
using UnityEngine;

public class Level
{
    public float BestTime;
    public int Index;
    public bool Lock;
    public string Name;
    public int Star;

    public Level()
    {
    }
}
