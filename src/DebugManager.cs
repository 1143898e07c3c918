/*
 * Button handlers that flip SoundManager's music mute and sound-effect mute to their opposite
 * state.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class DebugManager : MonoBehaviour
{
    void Start()
    {
    }

    void Update()
    {

    }

    public void SetMuteMusic()
    {
        // Reads the current state and writes back its inverse, so each call toggles.
        SoundManager.SetMusicMuted(!SoundManager.GetMusicMuted());
    }

    public void SetMuteSound()
    {
        SoundManager.SetSoundMuted(!SoundManager.GetSoundMuted());
    }
}
