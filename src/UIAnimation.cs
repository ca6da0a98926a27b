using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Slides UI elements on the persistent object, so a move goes on while its panel changes. A new
/// move of a rect stops the one still running on it.
/// </summary>
public class UIAnimation : MonoBehaviour
{
    public static UIAnimation Instance;

    Dictionary<RectTransform, Coroutine> moves = new Dictionary<RectTransform, Coroutine>();
    RectTransform tipUi;
    Vector3 tipPos;

    /// <summary>
    /// The copy made by a later Garage load destroys itself, so it must not take Instance.
    /// </summary>
    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
    }

    /// <summary>
    /// Shows rect at from, waits delay seconds, then moves it to to over seconds. With hideAtEnd
    /// the object is deactivated when it arrives.
    /// </summary>
    public void TransformPosition(RectTransform rect, Vector3 from, Vector3 to, float seconds, float delay, bool hideAtEnd = false)
    {
        Move(rect, from, to, seconds, delay, hideAtEnd, 0f);
    }

    /// <summary>
    /// Slides the tip in from one screen width to the right of its resting place, and hides it
    /// 1.5 s after it started. A new tip restarts the animation.
    /// </summary>
    public void TipViewAni(RectTransform ui)
    {
        // The resting place is read once per tip box, since a tip cut short leaves it mid-way.
        if (tipUi != ui)
        {
            tipUi = ui;
            tipPos = ui.localPosition;
        }
        Vector3 from = new Vector3(tipPos.x + Screen.width, tipPos.y, tipPos.z);
        Move(ui, from, tipPos, 0.3f, 0f, true, 1.2f);
    }

    void Move(RectTransform rect, Vector3 from, Vector3 to, float seconds, float delay, bool hideAtEnd, float stay)
    {
        Coroutine running;
        if (moves.TryGetValue(rect, out running))
        {
            StopCoroutine(running);
        }
        rect.gameObject.SetActive(true);
        rect.localPosition = from;
        moves[rect] = StartCoroutine(MoveRoutine(rect, from, to, seconds, delay, hideAtEnd, stay));
    }

    IEnumerator MoveRoutine(RectTransform rect, Vector3 from, Vector3 to, float seconds, float delay, bool hideAtEnd, float stay)
    {
        float t = 0f;
        while (t < delay)
        {
            t += Time.deltaTime;
            yield return null;
        }
        t = 0f;
        while (t < seconds && rect != null)
        {
            t += Time.deltaTime;
            rect.localPosition = Vector3.Lerp(from, to, t / seconds);
            yield return null;
        }
        if (rect == null)
        {
            moves.Remove(rect);
            yield break;
        }
        rect.localPosition = to;
        t = 0f;
        while (t < stay)
        {
            t += Time.deltaTime;
            yield return null;
        }
        moves.Remove(rect);
        if (hideAtEnd && rect != null)
        {
            rect.gameObject.SetActive(false);
        }
    }
}
