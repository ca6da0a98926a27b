/*
 * Keeps one GameObject alive across scene loads; the first to wake persists, and later copies
 * destroy themselves.
 */
using UnityEngine;

public class LoadLevelUnDestroyRALMEVEL : MonoBehaviour
{
    public static GameObject Instance = null;
    void Awake()
    {
        if (Instance != null)
        {
            Destroy(transform.gameObject);
           
        }
        else
        {
            Instance = this.gameObject;
            DontDestroyOnLoad(transform.gameObject);        
        }
    }
}
