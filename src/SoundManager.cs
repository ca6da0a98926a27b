using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Plays the music and the sound effects on the persistent object, following the mute flag and
/// the two volumes of SetManager.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager Instance;
    // The music clip, loaded from Resources like the effects.
    public const string BGM = "BGM";

    AudioSource music;
    AudioSource effects;
    Dictionary<string, AudioClip> clips = new Dictionary<string, AudioClip>();

    /// <summary>
    /// The copy made by a later Garage load destroys itself, so it must not take Instance.
    /// </summary>
    void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
        }
        music = gameObject.AddComponent<AudioSource>();
        music.loop = true;
        effects = gameObject.AddComponent<AudioSource>();
    }

    void Start()
    {
        PlayBGM();
    }

    public float BGMVolume
    {
        get { return music.volume; }
        set { music.volume = value; }
    }

    /// <summary>
    /// Plays the clip of that name at the sound volume; muted, it plays nothing.
    /// </summary>
    public void PlayAudio(string name)
    {
        if (SetManager.Instance.SoundMute)
        {
            return;
        }
        effects.clip = GetClip(name);
        effects.volume = SetManager.Instance.SoundVolume;
        effects.Play();
    }

    /// <summary>
    /// Starts the music at the music volume, or stops it while muted.
    /// </summary>
    public void PlayBGM()
    {
        if (SetManager.Instance.SoundMute)
        {
            music.Stop();
        }
        else
        {
            music.clip = GetClip(BGM);
            music.volume = SetManager.Instance.MusicVolume;
            music.Play();
        }
    }

    AudioClip GetClip(string name)
    {
        AudioClip clip;
        if (!clips.TryGetValue(name, out clip))
        {
            clip = Resources.Load<AudioClip>(name);
            clips.Add(name, clip);
        }
        return clip;
    }
}
