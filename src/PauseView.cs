/*
 * Runs the pause and settings menu. Awake gives each dropdown a fresh value-changed event holding
 * only this view's handler, which forwards the new index as a camera or control change. It then
 * attaches a PauseViewPresenter. ShowSet swaps the pause panel for the settings panel and loads
 * the sliders. BtnCloseSet swaps back and only then reports both slider values, so volume changes
 * reach the presenter on closing.
 */
using UnityEngine;
using UnityEngine.UI;

public class PauseView : ViewMono {

    public Dropdown dropCamera, dropControl;

    public Slider musicSlider, soundSlider;

    public GameObject Load;

    protected override void Awake()
    {
        base.Awake();

        Dropdown.DropdownEvent cameraEvent = new Dropdown.DropdownEvent();
        // Assigning a new event drops any listener that was on onValueChanged before.
        dropCamera.onValueChanged = cameraEvent;
        cameraEvent.AddListener(DropCameraChange);

        Dropdown.DropdownEvent controlEvent = new Dropdown.DropdownEvent();
        dropControl.onValueChanged = controlEvent;
        controlEvent.AddListener(DropControlChange);

        gameObject.AddComponent<PauseViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        // The base handler gets the button first; if it takes the button, nothing below runs.
        if (base.HandButton(btn))
        {
            return true;
        }

        switch (btn.name)
        {
            case "btnResume":
                OnSendMessage(ViewEvent.Resume, null);
                break;
            case "btnMenu":
                // Menu and restart both send LoadScene, told apart by the flag: true for the menu,
                // false for restart.
                OnSendMessage(ViewEvent.LoadScene, true);
                break;
            case "btnShowSet":
                OnSendMessage(ViewEvent.Set, null);
                break;
            case "btnRestart":
                OnSendMessage(ViewEvent.LoadScene, false);
                break;
            case "btnSound":
                OnSendMessage(ViewEvent.Sound, null);
                break;
            case "btnCloseSet":
                BtnCloseSet();
                break;
            case "btnTG":
                OnSendMessage(ViewEvent.Game1, null);
                break;

            case "btnLevel":
                OnSendMessage(ViewEvent.Achievement, null);
                break;

            case "btnRank":
                OnSendMessage(ViewEvent.Rank, null);
                break;

            case "btnBlur":
                OnSendMessage(ViewEvent.Blur, null);
                break;

        }
        return true;
    }

    public void DropControlChange(int i)
    {
        OnSendMessage(ViewEvent.ControlChange, i);
    }

    public void DropCameraChange(int i)
    {
        OnSendMessage(ViewEvent.CameraChange, i);
    }

    public void UpdateSound(string str)
    {
        TextDict["txtSound"].text = str;
    }

    /// <summary>
    /// The bool overload only toggles the sound image; the string overload sets the label.
    /// </summary>
    public void UpdateSound(bool b)
    {
        ImgDict["imgSound"].gameObject.SetActive(b);

    }

    public void UpdateBlur(string str)
    {
        TextDict["txtBlur"].text = str;
    }

    public void UpdateBlur(bool b)
    {
        ImgDict["imgBlur"].gameObject.SetActive(b);

    }


    public void ShowRestart()
    {
        ImgDict["imgRestart"].gameObject.SetActive(true);
    }

    public void ShowSet(float mv, float sv)
    {
        ImgDict["imgSet"].gameObject.SetActive(true);
        ImgDict["imgPause"].gameObject.SetActive(false);
        // The sliders clamp these values to their own min and max.
        musicSlider.value = mv;
        soundSlider.value = sv;

    }

    public void BtnCloseSet()
    {
        ImgDict["imgSet"].gameObject.SetActive(false);
        ImgDict["imgPause"].gameObject.SetActive(true);
        // Volumes are sent once on close, not while the sliders move.
        OnSendMessage(ViewEvent.MusicVolueChange, musicSlider.value);
        OnSendMessage(ViewEvent.SoundVolueChange, soundSlider.value);
    }
}
