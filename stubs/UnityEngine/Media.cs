// Stand-in for the Unity engine: animator, audio, UI and pointer-event types. Audio plays to the
// console: one line for each sound effect and for each start or stop of the music. A source whose
// mixer has its "volume" at -80 dB or below is silent, and neither plays print.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
    }

    public class AudioClip : Object
    {
    }

    public class AudioSource : Behaviour
    {
        public Audio.AudioMixerGroup outputAudioMixerGroup;

        public bool isPlaying { get; private set; }

        private bool silent
        {
            get { return outputAudioMixerGroup.audioMixer.GetFloat("volume", out float volume) && volume <= -80f; }
        }

        public void Play()
        {
            isPlaying = true;
            if (!silent)
            {
                Console.WriteLine("[music] play");
            }
        }

        public void Stop()
        {
            isPlaying = false;
            Console.WriteLine("[music] stop");
        }

        public void PlayOneShot(AudioClip clip)
        {
            if (!silent)
            {
                Console.WriteLine("[sound] " + clip.name);
            }
        }
    }
}

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object
    {
        public AudioMixer audioMixer;
    }

    public class AudioMixer : Object
    {
        private readonly Dictionary<string, float> m_Parameters = new Dictionary<string, float>();

        public bool SetFloat(string name, float value)
        {
            m_Parameters[name] = value;
            return true;
        }

        public bool GetFloat(string name, out float value)
        {
            return m_Parameters.TryGetValue(name, out value);
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class Image : Behaviour
    {
        public Color color { get; set; } = new Color(1f, 1f, 1f, 1f);
    }

    public class Toggle : Behaviour
    {
        public bool isOn { get; set; }
    }
}

namespace UnityEngine.EventSystems
{
    public class PointerEventData
    {
        public Vector2 position { get; set; }
        public Vector2 pressPosition { get; set; }
    }

    public interface IPointerClickHandler
    {
        void OnPointerClick(PointerEventData eventData);
    }

    public interface IPointerDownHandler
    {
        void OnPointerDown(PointerEventData eventData);
    }

    public interface IDragHandler
    {
        void OnDrag(PointerEventData eventData);
    }
}
