using UnityEngine;

/// <summary>
/// Loaded resources, reached through Instance (made on first use).
/// </summary>
public class ResManager
{
    static ResManager instance;
    public static ResManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new ResManager();
            }
            return instance;
        }
    }

    /// <summary>
    /// Drops the resources nothing uses any more.
    /// </summary>
    public void UnLoadAll()
    {
        Resources.UnloadUnusedAssets();
    }
}
