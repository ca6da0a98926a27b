using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Pools of reusable objects by name, reached through Instance (made on first use).
/// </summary>
public class PoolManager
{
    static PoolManager instance;
    public static PoolManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new PoolManager();
            }
            return instance;
        }
    }

    Dictionary<string, List<GameObject>> pools = new Dictionary<string, List<GameObject>>();

    /// <summary>
    /// Destroys whatever the last race left pooled and empties the pools.
    /// </summary>
    public void InitAllPool()
    {
        foreach (List<GameObject> pool in pools.Values)
        {
            for (int i = 0; i < pool.Count; i++)
            {
                Object.Destroy(pool[i]);
            }
        }
        pools.Clear();
    }
}
