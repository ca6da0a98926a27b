// Stand-in for the Google Analytics plugin's GoogleAnalyticsV4 (not the real thing): sends
// nothing, only logs.
using UnityEngine;

public class GoogleAnalyticsV4 : MonoBehaviour
{
    public void StartSession()
    {
        Debug.Log("GoogleAnalyticsV4.StartSession");
    }

    public void LogEvent(string eventCategory, string eventAction, string eventLabel, long value)
    {
        Debug.Log("GoogleAnalyticsV4.LogEvent " + eventCategory + " " + eventAction + " " + eventLabel + " " + value);
    }

    public void StopSession()
    {
        Debug.Log("GoogleAnalyticsV4.StopSession");
    }
}
