/*
 * Base for screen presenters. Awake gets the view component on the same object, stores this
 * object's T component in the static Instance, and subscribes Execute to the view's OnSendMessage.
 * ShowPanel and HidePanel forward to the view.
 */
using UnityEngine;

public class ViewPresenterMono<T, T2>  : MonoBehaviour where T2 : ViewMono
{
    public static T Instance;
    public T2 ViewComponent;

    protected virtual void Awake()
    {
        ViewComponent = gameObject.GetComponent<T2>();
        Instance = GetComponent<T>();
        // InitPanel runs last in Awake, so overrides can use ViewComponent, as ShareViewPresenter
        // does.
        InitPanel();
    }

    protected virtual void Execute(ViewEvent ve, object o)
    {
    }

    protected virtual void InitPanel()
    {
        ViewComponent.OnSendMessage += Execute;
    }

    public virtual void ShowPanel()
    {
        ViewComponent.ShowPanel();
    }

    public virtual void HidePanel()
    {
        ViewComponent.HidePanel();
    }
}
