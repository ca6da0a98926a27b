using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// What the Unity player and its touch screen do: runs frames, clicks, sets dropdowns and sliders,
/// tilts, and prints the visible panels with their labels and buttons.
/// </summary>
public static class Host
{
    const float Frame = 0.02f;
    static bool focused = true;

    public static bool Quit { get { return Engine.QuitRequested; } }

    /// <summary>Registers the scenes, loads the Garage and runs half a second.</summary>
    public static string Start()
    {
        Engine.Reset();
        focused = true;
        Scenes.Register();
        SceneManager.LoadScene("Garage");
        Engine.Run(0.5f);
        return Screen();
    }

    /// <summary>Runs one command and returns what the player then sees.</summary>
    public static string Execute(string line)
    {
        var words = line.Trim().Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return "";
        }
        string arg = words.Length > 1 ? words[1] : "";
        try
        {
            switch (words[0])
            {
                case "click":
                    var button = Find<Button>(arg, words.Length > 2 ? int.Parse(words[2]) : 0, true);
                    if (button == null)
                    {
                        return "no clickable button " + arg + "\n";
                    }
                    button.onClick.Invoke();
                    Engine.Step(Frame);
                    break;
                case "wait":
                    Engine.Run(Number(arg));
                    break;
                case "show":
                    break;
                case "dropdown":
                    var dropdown = Find<Dropdown>(arg, 0, true);
                    if (dropdown == null)
                    {
                        return "no dropdown " + arg + "\n";
                    }
                    dropdown.value = (int)Number(words[2]);
                    Engine.Step(Frame);
                    break;
                case "slider":
                    var slider = Find<Slider>(arg, 0, true);
                    if (slider == null)
                    {
                        return "no slider " + arg + "\n";
                    }
                    slider.value = Number(words[2]);
                    Engine.Step(Frame);
                    break;
                case "tilt":
                    Engine.SetTilt(Number(arg));
                    Engine.Step(Frame);
                    break;
                case "axis":
                    Engine.SetAxis("Horizontal", Number(arg));
                    Engine.Step(Frame);
                    break;
                case "focus":
                    focused = !focused;
                    Engine.Focus(focused);
                    Engine.Step(Frame);
                    break;
                case "load":
                    SceneManager.LoadScene(arg);
                    Engine.Run(0.1f);
                    break;
                default:
                    return "commands: click NAME [N], wait SECONDS, show, dropdown NAME VALUE, slider NAME VALUE, tilt X, axis X, focus, load SCENE, quit\n";
            }
        }
        catch (Exception e) when (e is FormatException || e is IndexOutOfRangeException)
        {
            return "bad command: " + line + "\n";
        }
        return Quit ? "Application.Quit\n" : Screen();
    }

    static float Number(string s)
    {
        return float.Parse(s, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// The n-th visible (and, for controls, usable) component of that object name, from the panel on
    /// top: later roots are drawn over earlier ones.
    /// </summary>
    public static T Find<T>(string name, int n = 0, bool usable = false) where T : Component
    {
        return Engine.Roots().AsEnumerable().Reverse().SelectMany(r => r.GetComponentsInChildren<T>())
            .Where(c => c.name == name && Visible(c.gameObject) && (!usable || Usable(c)))
            .Skip(n).FirstOrDefault();
    }

    /// <summary>Active, and every CanvasGroup from it up to the root shows it.</summary>
    public static bool Visible(GameObject go)
    {
        if (!go.activeInHierarchy)
        {
            return false;
        }
        for (var t = go.transform; t != null; t = t.parent)
        {
            var group = t.GetComponent<CanvasGroup>();
            if (group != null && group.alpha <= 0f)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>Interactable, in usable groups, and not covered by a button lying on top of it (a child).</summary>
    static bool Usable(Component c)
    {
        var selectable = c as Selectable;
        if (selectable != null && !selectable.interactable)
        {
            return false;
        }
        if (c.GetComponentsInChildren<Button>().Any(b => b.gameObject != c.gameObject && Visible(b.gameObject)))
        {
            return false;
        }
        for (var t = c.transform; t != null; t = t.parent)
        {
            var group = t.GetComponent<CanvasGroup>();
            if (group != null && !group.interactable)
            {
                return false;
            }
        }
        return true;
    }

    /// <summary>The scene, the game state (and whether time is frozen or the music silent), then each visible panel with its labels and controls.</summary>
    public static string Screen()
    {
        var sb = new StringBuilder();
        var sound = SoundManager.Instance;
        bool music = sound != null && sound.GetComponentsInChildren<AudioSource>().Any(a => a.loop && a.isPlaying && !a.mute);
        sb.AppendLine("-- scene " + SceneManager.GetActiveScene().name + ", state " + GameR.gameState
            + (Time.timeScale == 0f ? ", time frozen" : "") + (music ? "" : ", music off"));
        foreach (var root in Engine.Roots())
        {
            var labels = root.GetComponentsInChildren<Text>().Where(t => Visible(t.gameObject) && t.text != "").ToArray();
            var controls = root.GetComponentsInChildren<Selectable>().Where(s => Visible(s.gameObject)).Select(Describe).ToArray();
            if (labels.Length + controls.Length == 0)
            {
                continue;
            }
            sb.AppendLine("[" + root.name + "]");
            foreach (var label in labels)
            {
                sb.AppendLine("  " + label.name + ": " + label.text);
            }
            if (controls.Length > 0)
            {
                sb.AppendLine("  > " + string.Join("  ", controls));
            }
        }
        return sb.ToString();
    }

    static string Describe(Selectable s)
    {
        var dropdown = s as Dropdown;
        if (dropdown != null)
        {
            return s.name + "=" + dropdown.value;
        }
        var slider = s as Slider;
        if (slider != null)
        {
            return s.name + "=" + slider.value.ToString("0.00", CultureInfo.InvariantCulture);
        }
        // An icon inside a button (sound, blur, a track's lock) shows whether it is on.
        var icon = s.GetComponentsInChildren<Image>(true).FirstOrDefault(i => i.transform.parent == s.transform && i.name.StartsWith("img"));
        string name = icon == null ? s.name : s.name + "[" + icon.name + (icon.gameObject.activeSelf ? " on]" : " off]");
        return Usable(s) ? name : "(" + name + ")";
    }
}
