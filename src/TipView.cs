using UnityEngine;

/// <summary>
/// Short messages; ui is the box that UIAnimation slides in and out.
/// </summary>
public class TipView : ViewMono {

    public RectTransform ui;

    string txtTip = "txtTip";

    protected override void Awake()
    {
        base.Awake();
        gameObject.AddComponent<TipViewPresenter>();
    }

    public void UpdateTipMessage(string text)
    {
        TextDict[txtTip].text = text;
    }
}
