/// <summary>
/// Settings reached through Instance; every value is read from and written to one Set, which saves
/// it.
/// </summary>
public class SetManager
{
    public static SetManager Instance;
    Set setting;

    public SetManager()
    {
        Instance = this;
        setting = new Set();
    }

    #region prop
    public bool SoundMute
    {
        get { return setting.Mute; }
        set { setting.Mute = value; }
    }

    public bool Blur
    {
        get { return setting.Blur; }
        set { setting.Blur = value; }
    }

    public int ControlType
    {
        get { return setting.ControlType; }
        set { setting.ControlType = value; }
    }

    /// <summary>
    /// 0 TPS, 1 FPS, 2 WHEEL, as PauseViewPresenter.SetCamera reads it.
    /// </summary>
    public int CameraType
    {
        get { return setting.CameraPoint; }
        set { setting.CameraPoint = value; }
    }

    public float MusicVolume
    {
        get { return setting.MusicVolume; }
        set { setting.MusicVolume = value; }
    }

    public float SoundVolume
    {
        get { return setting.SoundVolume; }
        set { setting.SoundVolume = value; }
    }

    public int RateNum
    {
        get { return setting.RateNum; }
        set { setting.RateNum = value; }
    }
    #endregion
}
