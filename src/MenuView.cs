/*
 * Runs the main menu screen. Showing the panel resets the time scale to 1 and starts a coroutine
 * that pulses the txt label's font size; hiding the panel stops it. The base handler sees each
 * button first, and any button it does not take becomes a ViewEvent message.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class MenuView : ViewMono {

    public Text txt;
    public const string btnMore = "btnMore";
    public const string btnPlay = "btnPlay";

    public const string btnExit = "btnExit";
    public const string btnRate = "btnRate";
    public const string btnShare = "btnShare";
    public const string btnRank = "btnRank";
    public const string btnLevel = "btnLevel";
    public const string btnGetFree = "btnGetFree";
    public const string btnGame1 = "btnGame1";



    public const string txtTickets = "txtTickets";




    protected override void Awake()
    {
        base.Awake();
    }
    /// <summary>
    /// The presenter is attached in Start rather than Awake, so it exists only from this object's
    /// first enabled frame.
    /// </summary>
    void Start () {
        gameObject.AddComponent<MenuViewPresenter>();
    }
    public override void ShowPanel()
    {
        base.ShowPanel();
        // Restores normal game speed whenever the menu appears.
        Time.timeScale = 1f;

        // The coroutine is started and stopped by name, so both calls must use the same string.
        StartCoroutine("TextAni");
    }

    public override void HidePanel()
    {
        base.HidePanel();
        StopCoroutine("TextAni");
    }

    protected override bool HandButton(GameObject btn)
    {
        if (base.HandButton(btn))
        {
            return true;

        }
        switch (btn.name)
        {
            case btnPlay:
                // The panel hides itself before asking for the next screen.
                HidePanel();
                OnSendMessage(ViewEvent.Next, null);
                break;

            case btnMore:
                OnSendMessage(ViewEvent.MoreGame, null);
                break;

            case btnExit:
                OnSendMessage(ViewEvent.Exit, null);
                break;

            case btnGame1:
                OnSendMessage(ViewEvent.Game1, null);
                break;
        }
        return true;
    }

    IEnumerator TextAni()
    {
        float time = 0f;
        bool add = false;
        txt.fontSize = 25;
       
        // The size climbs from 25 to 35 over half a second, then falls back. At 35, add turns
        // false and time shrinks until the truncated lerp gives 25 again, near time 0.05. yield
        // returning a plain value waits one frame.
        while (true)
        {
            if (txt.fontSize == 25)
            {

                add = true;
            }
            else if (txt.fontSize == 35)
            {
               

                add = false;
            }
            if (add)
            {
                time += Time.deltaTime;
            }
            else
            {
                time -= Time.deltaTime;
            }


            txt.fontSize = (int)Mathf.Lerp(25, 35, time / 0.5f);
            yield return 1f;
        }

    }


}
