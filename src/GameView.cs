/*
 * Turns taps on the pause and nitro buttons into Pause and Full events. GameViewPresenter is
 * attached after base.Awake has registered every child button.
 */
using UnityEngine;

/// <summary>
/// On-screen race buttons: pause and nitro.
/// </summary>
public class GameView : ViewMono {

    public const string btnPause = "btnPause";
    public const string btnFull = "btnFull";

    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<GameViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        switch (btn.name)
        {
            case btnPause:
                OnSendMessage(ViewEvent.Pause, null);
                break;
            case btnFull:
                OnSendMessage(ViewEvent.Full, null);
                break;
        }
        // Returns true for any name, so buttons this switch does not match also count as handled.
        return true;
    }
}
