/*
 * Applies the saved music and sound settings and plays one-shot effects. The settings are read
 * from PlayerManager's PlayerData on Start, and SetMusic and SetSound can be called again after
 * they change.
 */
using UnityEngine;
using UnityEngine.Audio;
using UnityEngine.UI;

public class SoundManager : MonoBehaviour
{
    [SerializeField]
    private AudioSource musicAudioSource;
    [SerializeField]
    private AudioSource soundAudioSource;
    [SerializeField]
    private AudioClip m_ClickClip;
    [SerializeField]
    private AudioClip m_CorrectAnsClip;
    [SerializeField]
    private AudioClip m_LevelClearClip;
    [SerializeField]
    private AudioClip m_LevelFailClip;

    private static SoundManager _instance;
    public static SoundManager Instance
    {
        get
        {
            if (_instance == null)
            {
                _instance = FindObjectOfType<SoundManager>();
            }
            return _instance;
        }
    }

    private void Start()
    {
        SetMusic();
        SetSound();
    }

    public void SetMusic()
    {
        if (PlayerManager.Instance.playerData.isMusicOn)
        {
            // Sets the mixer's "volume" parameter in decibels: 0 is full level and -80 is
            // effectively silent.
            musicAudioSource.outputAudioMixerGroup.audioMixer.SetFloat("volume", 0f);
            musicAudioSource.Play();
        }
        else
        {
            musicAudioSource.outputAudioMixerGroup.audioMixer.SetFloat("volume", -80f);
            musicAudioSource.Stop();
        }
    }

    public void SetSound()
    {
        if (PlayerManager.Instance.playerData.isSoundOn)
        {
            // Effects are not stopped here, only muted or unmuted through the mixer.
            soundAudioSource.outputAudioMixerGroup.audioMixer.SetFloat("volume", 0f);
        }
        else
        {
            soundAudioSource.outputAudioMixerGroup.audioMixer.SetFloat("volume", -80f);
        }
    }

    public void PlaySound(SoundType soundType)
    {
        // A SoundType with no case leaves the clip null, so nothing plays.
        AudioClip clip = null;
        switch (soundType)
        {
            case SoundType.Click:
                clip = m_ClickClip;
                break;

            case SoundType.CorrectAns:
                clip = m_CorrectAnsClip;
                break;

            case SoundType.LevelClear:
                clip = m_LevelClearClip;
                break;

            case SoundType.LevelFail:
                clip = m_LevelFailClip;
                break;
        }

        if (clip != null)
        {
            // PlayOneShot lets effects overlap on the same source instead of cutting each other
            // off.
            soundAudioSource.PlayOneShot(clip);
        }
    }
}
