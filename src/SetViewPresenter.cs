/// <summary>
/// Presents the settings window. ShowSetting opens the window and loads every control from
/// SetManager, and Execute writes each change back to SetManager. Unlike the pause menu, this
/// presenter only stores camera and control changes; it does not apply them to the camera or the
/// input system.
/// </summary>
public class SetViewPresenter : ViewPresenterMono<SetViewPresenter, SetView>
{
    protected override void Awake()
    {
        base.Awake();
        Instance = this;
    }

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(!SetManager.Instance.SoundMute);
                // PlayBGM runs after the toggle, so it sees the updated mute flag.
                SoundManager.Instance.PlayBGM();
                break;
            case ViewEvent.Blur:
                SetManager.Instance.Blur = !SetManager.Instance.Blur;
                ViewComponent.UpdateBlur(SetManager.Instance.Blur);
                break;
            case ViewEvent.CameraChange:
                SetManager.Instance.CameraType = (int)o;
                break;
            case ViewEvent.ControlChange:
                SetManager.Instance.ControlType = (int)o;
                break;
            case ViewEvent.MusicVolueChange:
                SetManager.Instance.MusicVolume = (float)o;
                break;
            case ViewEvent.SoundVolueChange:
                SetManager.Instance.SoundVolume = (float)o;
                break;
        }
    }

    public void ShowSetting()
    {
        ViewComponent.ShowSetWindow();
        ViewComponent.UpdateSound(!SetManager.Instance.SoundMute);
        ViewComponent.UpdateBlur(SetManager.Instance.Blur);
        // Dropdown indices are used as the stored CameraType and ControlType codes, so the option
        // order must match those codes.
        ViewComponent.dropCamera.value = SetManager.Instance.CameraType;
        ViewComponent.dropControl.value = SetManager.Instance.ControlType;
        ViewComponent.musicSlider.value = SetManager.Instance.MusicVolume;
        ViewComponent.soundSlider.value = SetManager.Instance.SoundVolume;
    }
}
