/// <summary>
/// Shows a tip by hiding the panel, starting its animation, setting the text, then reshowing it.
/// </summary>
public class TipViewPresenter : ViewPresenterMono<TipViewPresenter, TipView>
{
    public void UpdateTipMessage(string message)
    {
        HidePanel();
        UIAnimation.Instance.TipViewAni(ViewComponent.ui);
        ViewComponent.UpdateTipMessage(message);
        ShowPanel();
    }
}
