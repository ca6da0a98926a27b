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
    /// Flips the time scale on every focus event, so a run is paused or resumed each time the app
    /// gains or loses focus.
    /// </summary>
    void OnApplicationFocus()
    {
        if (Time.timeScale == 1)
        {
            Debug.Log("play");
            Time.timeScale = 0;
        }
        else
        {
            Time.timeScale = 1;
        }
    }

}
