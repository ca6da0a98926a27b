/*
 * Runs the in-race pause menu. ShowPanel pauses the game, applies the stored control scheme,
 * refreshes the sound and blur toggles and silences the scene's audio. After 0.2 s it shows the
 * view and sets the state to PAUSE. Resume hides the panel, which restores the audio and the
 * engine sound, and returns to the game view. LoadScene either exits to the Garage or reloads the
 * active race after an interstitial ad and a loading overlay. Settings events write SetManager
 * values and apply camera or controller changes at once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseViewPresenter : ViewPresenterMono<PauseViewPresenter, PauseView>
{
    /// <summary>
    /// The sources that ShowPanel disabled, held until HidePanel or LoadScene enables them again;
    /// playing holds the looping ones among them that were playing.
    /// </summary>
    private AudioSource[] audios;
    private AudioSource[] playing;

    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            // Time.timeScale is static and survives a scene load, so it is set back to 1 before
            // leaving.
            case ViewEvent.LoadScene:
                var b = (bool) o;
                Time.timeScale = 1;

                // Every source in the scene is re-enabled here, not just the saved ones. audios is
                // then cleared so the next ShowPanel takes a fresh snapshot.
                audios = FindObjectsOfType<AudioSource>();
                for (var j = 0; j < audios.Length; j++)
                {
                    audios[j].enabled = true;
                }
                audios = null;
                GameMgr.Instance.playerCarControll.engineSoundOn.enabled = false;

                LoadScene(b);
                break;
            case ViewEvent.Resume:
                ResumeGame();
                break;
            case ViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(!SetManager.Instance.SoundMute);
                break;
            case ViewEvent.Blur:
                SetManager.Instance.Blur = !SetManager.Instance.Blur;
                ViewComponent.UpdateBlur(SetManager.Instance.Blur);
                break;
            case ViewEvent.CameraChange:
                SetManager.Instance.CameraType = (int)o;
                SetCamera();
                break;
            case ViewEvent.ControlChange:
                SetManager.Instance.ControlType = (int)o;
                SetController();
                break;
            case ViewEvent.Set:
                ViewComponent.ShowSet(SetManager.Instance.MusicVolume,SetManager.Instance.SoundVolume);
                break;
            case ViewEvent.SoundVolueChange:
                SetManager.Instance.SoundVolume = (float)o;
                break;
            case ViewEvent.MusicVolueChange:
                SetManager.Instance.MusicVolume = (float)o;
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.moto.racing.rider.mrr");
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.Star,1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.Star);
                break;
        }
        // This runs after every case, so each pause menu action, LoadScene included, plays the
        // click sound.
        SoundManager.Instance.PlayAudio("click");
    }

    /// <summary>
    /// When b is true, the player exits to the Garage through GameManager.ExitMenu. When it is
    /// false, an interstitial shows and the current scene restarts through the name-based ShowLoad
    /// and Load invokes.
    /// </summary>
    private void LoadScene(bool b)
    {
        if (b)
        {
            GameManager.ExitMenu();
            SceneManager.LoadScene("Garage");
        }
        else
        {
            Ads.ads.showAdMobInterstitialOnly();
            Invoke("ShowLoad",0.2f);
            Invoke("Load",1f);
        }
    }

    /// <summary>
    /// HidePanel runs first, so its audio restore happens before the game view comes back.
    /// </summary>
    private void ResumeGame()
    {
        HidePanel();
        ViewPresenterMono<GameViewPresenter, GameView>.Instance.ShowPanel();
        GameMgr.Instance.GamePause(true);
    }
    /// <summary>
    /// ControlType 0, 1 and 2 select tilt, buttons and wheel, and the same numbers go to
    /// InputSystem. Any other value changes nothing.
    /// </summary>
    public void SetController()
    {
        switch (SetManager.Instance.ControlType)
        {
            case 0:
                SetTiltController();
                break;
            case 1:
                SetButtonController();
                break;
            case 2:
                SetWheelController();
                break;
        }
    }


    /// <summary>
    /// CameraType 0, 1 and 2 map to the TPS, FPS and WHEEL modes of RCC_Camera. Any other value
    /// leaves the mode unchanged.
    /// </summary>
    public void SetCamera()
    {
        switch (SetManager.Instance.CameraType)
        {
            case 0:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.TPS;
                break;
            case 1:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.FPS;
                break;
            case 2:
                RCC_Camera.Instance.cameraMode = RCC_Camera.CameraMode.WHEEL;
                break;
        }
    }

    private void SetBlurAndSound()
    {
        ViewComponent.UpdateSound(!SetManager.Instance.SoundMute);
        ViewComponent.UpdateBlur(SetManager.Instance.Blur);
    }

    /// <summary>
    /// This overload passes the controller id straight to InputSystem; the public parameterless
    /// SetController chooses the id.
    /// </summary>
    private void SetController(int ty)
    {
        InputSystem.inputSystem.SwitchController(ty);
    }

    private void SetTiltController()
    {
        SetController(0);
    }

    private void SetWheelController()
    {
        SetController(2);
    }

    private void SetButtonController()
    {
        SetController(1);
    }

    /// <summary>
    /// base.ShowPanel is not called here; the view is shown by Show after 0.2 s. Every enabled
    /// AudioSource in the scene is disabled first, which silences all sounds while paused.
    /// </summary>
    public override void ShowPanel()
    {
        GameManager.GamePause();
        SetController();
        SetBlurAndSound();
        // audios stays non-null until HidePanel or LoadScene, so a repeat ShowPanel keeps the
        // first snapshot. Otherwise the new snapshot would skip the already disabled sources and
        // they would never be restored.
        if (audios == null)
        {
            // Only sources that are enabled at pause time are saved, so sources that were already
            // disabled stay disabled after resume.
            audios = System.Array.FindAll(FindObjectsOfType<AudioSource>(), a => a.enabled);
            playing = System.Array.FindAll(audios, a => a.loop && a.isPlaying);
        }
        for (var i = 0; i < audios.Length; i++)
        {
            audios[i].enabled = false;
        }
        Invoke("Show",0.2f);
    }
    /// <summary>
    /// The state becomes PAUSE only when the view appears, 0.2 s after ShowPanel.
    /// </summary>
    private void Show()
    {
        ViewComponent.ShowPanel();
        GameMgr.Instance.GameState = GameState.PAUSE;
        GameMgr.Instance.GamePause(false);
    }
    public override void HidePanel()
    {
        base.HidePanel();

        // The music slider only writes SetManager.MusicVolume, so the value is pushed to the
        // background music on resume.
        SoundManager.Instance.BGMVolume = SetManager.Instance.MusicVolume;

        // Turns the player car's engine sound back on; the LoadScene case turns it off.
        GameMgr.Instance.playerCarControll.engineSoundOn.enabled = true;

        // Disabling an AudioSource stops it, so the looping sources that were playing are
        // restarted with Play after re-enabling. One-shot sounds are not resumed.
        for (var i = 0; audios != null && i < audios.Length; i++)
        {
            audios[i].enabled = true;
            if(System.Array.IndexOf(playing, audios[i]) >= 0)audios[i].Play();
        }
        audios = null;

    }
    /// <summary>
    /// Reloads the active scene by name; it is reached through Invoke from LoadScene(false).
    /// </summary>
    public void Load()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    private void ShowLoad()
    {
        ViewComponent.Load.SetActive(true);
    }
}
