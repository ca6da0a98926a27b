using UnityEngine;
using System;

public class RALMEVELCheck : MonoBehaviour {

    // Use this for initialization
    void Start () {

        // The two checks below only log. Only a failed package check ends the app.
        if ("test".Equals(GameR.packageName))
        {
            Debug.LogError("Package Name Not Set");
        }

        if (GameInterface.gameInterface == null)
        {
            Debug.LogError("GameInterface Not Set");
        }
        if (!GameManager.CheckPackage())
        {
            // Application.Quit has no effect in the Unity Editor.
            Application.Quit();
        }
    }
    // Update is called once per frame
    void Update () {	
	}
}
