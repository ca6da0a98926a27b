/*
 * Holds the game settings: mute, blur, control type, camera view, music and sound volume, and a
 * rate counter. The constructor loads each one from PlayerPrefs with a default, and each setter
 * writes it back.
 */
using UnityEngine;
using PreviewLabs;

public class Set
{
    public const string STR_MUTE = "Mute"; // 声音静音状态
    public const string STR_CONTROL = "STR_CONTROL"; // 控制方式
    public const string STR_CAMERA = "STR_CAMERA"; // 视角方式
    public const string STR_BLUR = "STR_BLUR"; // 模糊控制
    public const string STR_MUSIC_VOLUME = "STR_MUSIC_VOLUME"; // 音乐音量
    public const string STR_SOUND_VOLUME = "STR_SOUND_VOLUME";
    public const string STR_RATENUM = "STR_RATENUM";//评分状态

    /// <summary>
    /// Neither loaded nor saved; it is false on every new Set.
    /// </summary>
    public bool isFrist;
    bool mute;
    bool blur;
    int rateNum;//玩家点击rate
    int controlType;
    int cameraPoint;
    float musicVolume;
    float soundVolume;

    public Set()
    {
        // Defaults: sound on, blur on, control type 0, camera 1, both volumes 1.
        mute = PlayerPrefs.GetBool(STR_MUTE, false);
        blur = PlayerPrefs.GetBool(STR_BLUR, true);
        rateNum = PlayerPrefs.GetInt(STR_RATENUM, 0);
        controlType = PlayerPrefs.GetInt(STR_CONTROL, 0);
        // This goes through the property rather than the field, so building a Set writes the
        // loaded camera value back and flushes.
        CameraPoint = PlayerPrefs.GetInt(STR_CAMERA, 1);
        musicVolume = PlayerPrefs.GetFloat(STR_MUSIC_VOLUME, 1);
        soundVolume = PlayerPrefs.GetFloat(STR_SOUND_VOLUME, 1);
    }

    #region prop
    public bool Mute
    {
        get { return mute; }
        set
        {
            mute = value;
            PlayerPrefs.SetBool(STR_MUTE, value);
            // Mute, ControlType and CameraPoint flush immediately; the volume, rate and blur
            // setters only call Set.
            PlayerPrefs.Flush();
        }
    }

    public int ControlType
    {
        get { return controlType; }
        set
        {
            controlType = value;
            PlayerPrefs.SetInt(STR_CONTROL, value);
            PlayerPrefs.Flush();
        }
    }

    public int CameraPoint
    {
        get { return cameraPoint; }
        set
        {
            cameraPoint = value;
            PlayerPrefs.SetInt(STR_CAMERA, value);
            PlayerPrefs.Flush();
        }
    }

    public float MusicVolume
    {
        get { return musicVolume; }
        set
        {
            // No clamping is done; the value is kept and saved as passed.
            musicVolume = value;
            PlayerPrefs.SetFloat(STR_MUSIC_VOLUME, value);
        }
    }

    public float SoundVolume
    {
        get { return soundVolume; }
        set
        {
            soundVolume = value;
            PlayerPrefs.SetFloat(STR_SOUND_VOLUME, value);
        }
    }

    public int RateNum
    {
        get { return rateNum; }
        set
        {
            rateNum = value;
            PlayerPrefs.SetInt(STR_RATENUM, value);
        }
    }

    public bool Blur
    {
        get { return blur; }
        set { blur = value; PlayerPrefs.SetBool(STR_BLUR, value); }
    }
    #endregion
}
