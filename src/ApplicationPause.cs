using UnityEngine;

public class ApplicationPause : MonoBehaviour
{
    bool isPause;
    bool isFocus;
    void OnEnable()
    {
        isPause = false; ;
        isFocus = false;
    }

    /// <summary>
    /// Losing focus pauses a running game; gaining it resumes only the pause that focus loss made,
    /// so the start and a deliberate pause are left as they are.
    /// </summary>
    void OnApplicationFocus(bool hasFocus)
    {
        if (!hasFocus && Time.timeScale == 1)
        {
            Debug.Log("play");
            Time.timeScale = 0;
            isPause = true;
        }
        else if (hasFocus && isPause)
        {
            Time.timeScale = 1;
            isPause = false;
        }
    }

}
