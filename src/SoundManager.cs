/*
 * Plays the music and the sound effects, named after their clips in Resources, through two
 * AudioSources, and keeps the volume and mute settings in PlayerPrefs. It also keeps the shop's
 * ad counter and the local game count in PlayerPrefs, and reads and writes the coupons that
 * MainMenuManager.localCoupon holds. One instance lives on an object kept across scene loads
 * (so loadState survives a reload of Main); it is created on first use when no scene holds one,
 * and a second one, brought by a reloaded scene, destroys itself.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
    private static SoundManager s_instance;
    public static SoundManager Instance
    {
        get
        {
            if (s_instance == null)
            {
                new GameObject("SoundManager").AddComponent<SoundManager>();
            }
            return s_instance;
        }
    }

    const string MUSIC_VOLUME = "MusicVolume";
    const string SOUND_VOLUME = "SoundVolume";
    const string MUSIC_MUTED = "MusicMuted";
    const string SOUND_MUTED = "SoundMuted";
    const string AD_TIME = "AdTime";
    const string GAME_COUNT_LOCAL = "gameCountLocal";

    public bool loadState;
    private AudioSource musicSource;
    private AudioSource soundSource;

    void Awake()
    {
        if (s_instance != null && s_instance != this)
        {
            Destroy(gameObject);
            return;
        }
        s_instance = this;
        DontDestroyOnLoad(gameObject);
        musicSource = gameObject.AddComponent<AudioSource>();
        musicSource.loop = true;
        soundSource = gameObject.AddComponent<AudioSource>();
        ApplySettings();
    }

    void ApplySettings()
    {
        musicSource.volume = GetMusicVolume();
        musicSource.mute = GetMusicMuted();
        soundSource.volume = GetSoundVolume();
        soundSource.mute = GetSoundMuted();
    }

    public static void PlaySound(string name)
    {
        AudioClip clip = Resources.Load<AudioClip>(name);
        if (clip != null)
        {
            Instance.soundSource.PlayOneShot(clip, 1f);
        }
    }

    /// <summary>
    /// Switches the looping music to the named clip; the same clip already playing goes on.
    /// </summary>
    public static void PlayMusic(string name)
    {
        AudioSource source = Instance.musicSource;
        if (source.isPlaying && source.clip != null && source.clip.name == name)
        {
            return;
        }
        AudioClip clip = Resources.Load<AudioClip>(name);
        if (clip != null)
        {
            source.Stop();
            source.clip = clip;
            source.Play();
        }
    }

    public static void StopMusic()
    {
        if (s_instance != null)
        {
            s_instance.musicSource.Stop();
        }
    }

    public static float GetMusicVolume()
    {
        return PlayerPrefs.GetFloat(MUSIC_VOLUME, 1f);
    }

    public static void SetMusicVolume(float value)
    {
        PlayerPrefs.SetFloat(MUSIC_VOLUME, value);
        Refresh();
    }

    public static float GetSoundVolume()
    {
        return PlayerPrefs.GetFloat(SOUND_VOLUME, 1f);
    }

    public static void SetSoundVolume(float value)
    {
        PlayerPrefs.SetFloat(SOUND_VOLUME, value);
        Refresh();
    }

    public static bool GetMusicMuted()
    {
        return PlayerPrefs.GetInt(MUSIC_MUTED, 0) == 1;
    }

    public static void SetMusicMuted(bool value)
    {
        PlayerPrefs.SetInt(MUSIC_MUTED, value ? 1 : 0);
        Refresh();
    }

    public static bool GetSoundMuted()
    {
        return PlayerPrefs.GetInt(SOUND_MUTED, 0) == 1;
    }

    public static void SetSoundMuted(bool value)
    {
        PlayerPrefs.SetInt(SOUND_MUTED, value ? 1 : 0);
        Refresh();
    }

    static void Refresh()
    {
        PlayerPrefs.Save();
        if (s_instance != null)
        {
            s_instance.ApplySettings();
        }
    }

    /// <summary>
    /// How many shop exits have passed since the last interstitial (MainButtonManager.Shop_UiExit).
    /// </summary>
    public static int GetAdTime()
    {
        return PlayerPrefs.GetInt(AD_TIME, 0);
    }

    public static void SetAdTime(int value)
    {
        PlayerPrefs.SetInt(AD_TIME, value);
        PlayerPrefs.Save();
    }

    public static void SetgameCountLocal(int value)
    {
        PlayerPrefs.SetInt(GAME_COUNT_LOCAL, value);
        PlayerPrefs.Save();
    }

    public static bool GetCoupon(int index)
    {
        return MainMenuManager.Instance.localCoupon[index];
    }

    public static void SetCoupon(int index, bool value)
    {
        MainMenuManager.Instance.localCoupon[index] = value;
    }
}
