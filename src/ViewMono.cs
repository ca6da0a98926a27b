using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Base of every view. Children are looked up by object name through the three dictionaries, so
/// two children of the same kind and name keep only the last one found.
/// </summary>
public class ViewMono : MonoBehaviour
{
    public Dictionary<string, Text> TextDict = new Dictionary<string, Text>();
    public Dictionary<string, Image> ImgDict = new Dictionary<string, Image>();
    public Dictionary<string, Button> ButtonDict = new Dictionary<string, Button>();

    /// <summary>
    /// Views raise their events here; the presenter subscribes in its InitPanel.
    /// </summary>
    public Action<ViewEvent, object> OnSendMessage;

    /// <summary>
    /// Inactive children are registered too, so widgets that start hidden can be shown later. The
    /// panel starts hidden.
    /// </summary>
    protected virtual void Awake()
    {
        Text[] texts = GetComponentsInChildren<Text>(true);
        for (int i = 0; i < texts.Length; i++)
        {
            TextDict[texts[i].name] = texts[i];
        }

        Image[] imgs = GetComponentsInChildren<Image>(true);
        for (int i = 0; i < imgs.Length; i++)
        {
            ImgDict[imgs[i].name] = imgs[i];
        }

        Button[] btns = GetComponentsInChildren<Button>(true);
        for (int i = 0; i < btns.Length; i++)
        {
            Button btn = btns[i];
            ButtonDict[btn.name] = btn;
            btn.onClick.AddListener(() => HandButton(btn.gameObject));
        }

        HidePanel();
    }

    /// <summary>
    /// Shown and hidden through a CanvasGroup rather than SetActive, so the object stays active and
    /// the presenter's Invoke calls and coroutines keep running.
    /// </summary>
    public virtual void ShowPanel()
    {
        SetVisible(true);
    }

    public virtual void HidePanel()
    {
        SetVisible(false);
    }

    /// <summary>
    /// Handles nothing here; overrides switch on the button's name.
    /// </summary>
    protected virtual bool HandButton(GameObject btn)
    {
        return false;
    }

    private void SetVisible(bool b)
    {
        CanvasGroup cg = GetComponent<CanvasGroup>();
        if (cg == null)
        {
            cg = gameObject.AddComponent<CanvasGroup>();
        }
        cg.alpha = b ? 1f : 0f;
        cg.interactable = b;
        cg.blocksRaycasts = b;
    }
}
