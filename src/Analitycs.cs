/*
 * At scene start, opens a Google Analytics session, logs one StartGame event, then closes the
 * session.
 */
using UnityEngine;

public class Analitycs : MonoBehaviour {

	public GoogleAnalyticsV4 googleAnalyticsV4;
	// Use this for initialization
	void Start () {
		googleAnalyticsV4.StartSession ();
		googleAnalyticsV4.LogEvent ("StartGame", "Start", "SG", 1);
		googleAnalyticsV4.StopSession ();
	}
	
	
}
