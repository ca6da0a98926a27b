/*
 * Runs a promotion popup: the close button hides the panel, the game button sends Game3, and the
 * click sound plays after every button, named or not.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopularizeView : ViewMono {

	protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<PopularizeViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {

        switch (btn.name)
        {
            case "btnClose":
                HidePanel();
                break;
            case "btnGame3":
                OnSendMessage(ViewEvent.Game3, null);
                break;
        }
        SoundManager.Instance.PlayAudio("click");

        return true;
    }
}
