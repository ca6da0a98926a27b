using UnityEngine;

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
        effects.clip = Resources.Load<AudioClip>(name);
        effects.volume = SetManager.Instance.SoundVolume;
        effects.Play();
    }

    /// <summary>
    /// Starts the music at the music volume; while muted it plays silent.
    /// </summary>
    public void PlayBGM()
    {
        music.clip = Resources.Load<AudioClip>(BGM);
        music.volume = SetManager.Instance.MusicVolume;
        music.Play();
    }

    /// <summary>
    /// The music follows the mute flag whoever switched it and whatever restarted the source.
    /// </summary>
    void Update()
    {
        music.mute = SetManager.Instance.SoundMute;
    }
}
