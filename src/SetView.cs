/*
 * Relays changes from the garage settings window to SetViewPresenter as events. Dropdown picks go
 * out at once, sound and blur toggles go out on tap, and the two slider values go out only on
 * closing. UpdateSound and UpdateBlur are the presenter's way back, showing or hiding each
 * toggle's indicator image.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Settings window of the garage: camera, control, sound, blur and volumes.
/// </summary>
public class SetView : ViewMono {

    public Dropdown dropCamera, dropControl;

    public Slider musicSlider, soundSlider;

    protected override void Awake()
    {
        base.Awake();

        // A fresh DropdownEvent replaces any listeners set up in the scene, so only
        // DropCameraChange hears camera picks; the control dropdown gets the same treatment.
        Dropdown.DropdownEvent cameraEvent = new Dropdown.DropdownEvent();
        dropCamera.onValueChanged = cameraEvent;
        cameraEvent.AddListener(DropCameraChange);

        Dropdown.DropdownEvent controlEvent = new Dropdown.DropdownEvent();
        dropControl.onValueChanged = controlEvent;
        controlEvent.AddListener(DropControlChange);

        gameObject.AddComponent<SetViewPresenter>();
    }

    protected override bool HandButton(GameObject btn)
    {
        switch (btn.name)
        {
            case "btnSound":
                OnSendMessage(ViewEvent.Sound, null);
                break;
            case "btnBlur":
                OnSendMessage(ViewEvent.Blur, null);
                break;
            case "btnClose":
                BtnClose();
                break;
        }
        return true;
    }

    public void ShowSetWindow()
    {
        ShowPanel();
    }

    public void DropControlChange(int i)
    {
        OnSendMessage(ViewEvent.ControlChange, i);
    }

    public void DropCameraChange(int i)
    {
        OnSendMessage(ViewEvent.CameraChange, i);
    }

    public void UpdateSound(bool b)
    {
        ImgDict["imgSound"].gameObject.SetActive(b);
    }

    public void UpdateBlur(bool b)
    {
        ImgDict["imgBlur"].gameObject.SetActive(b);
    }

    /// <summary>
    /// Volumes are sent only when the window closes, not while sliders move; music first, then
    /// sound.
    /// </summary>
    public void BtnClose()
    {
        // The panel hides before the volumes are sent, and both values go out even if neither
        // slider moved.
        HidePanel();
        OnSendMessage(ViewEvent.MusicVolueChange, musicSlider.value);
        OnSendMessage(ViewEvent.SoundVolueChange, soundSlider.value);
    }
}
