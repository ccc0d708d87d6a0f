// Stand-in for the Unity engine (UnityEngine): AudioSource and AudioListener (silent; play time is simulated).
namespace UnityEngine
{
    /// <summary>
    /// Nothing is heard. Play runs the clip for its length (scaled by pitch) in game time, advanced by
    /// AudioSource.Step once a frame; then isPlaying is false (time stays at the clip's end) unless
    /// loop is set. PlayOneShot keeps isPlaying true for the one-shot clip's length.
    /// </summary>
    public sealed class AudioSource : Behaviour
    {
        bool m_playing;
        bool m_paused;
        float m_time;
        float m_oneShotLeft;
        // Set when Step first sees the source active and enabled (playOnAwake is handled there).
        bool m_seen;

        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool loop { get; set; }
        public bool playOnAwake { get; set; } = true;
        public bool ignoreListenerVolume { get; set; }

        public bool isPlaying { get { return m_playing || m_oneShotLeft > 0f; } }

        /// <summary>Seconds into the clip.</summary>
        public float time
        {
            get { return m_time; }
            set { m_time = value; }
        }

        /// <summary>Plays the clip from the start, or resumes it after Pause.</summary>
        public void Play()
        {
            if (clip == null) return;
            if (!m_paused || m_time >= clip.length) m_time = 0f;
            m_paused = false;
            m_playing = true;
        }

        public void Stop()
        {
            m_playing = false;
            m_paused = false;
            m_time = 0f;
            m_oneShotLeft = 0f;
        }

        public void Pause()
        {
            if (!m_playing) return;
            m_playing = false;
            m_paused = true;
        }

        public void PlayOneShot(AudioClip clip)
        {
            PlayOneShot(clip, 1f);
        }

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            if (clip == null) return;
            float length = clip.length / (pitch > 0f ? pitch : 1f);
            if (length > m_oneShotLeft) m_oneShotLeft = length;
        }

        /// <summary>Frame loop: starts playOnAwake sources on first sight and advances playing ones.</summary>
        internal static void Step(float dt)
        {
            foreach (Component c in Engine.AllComponents())
            {
                AudioSource s = c as AudioSource;
                if (s == null || !s.enabled || !s.gameObject.activeInHierarchy) continue;
                if (!s.m_seen)
                {
                    s.m_seen = true;
                    if (s.playOnAwake && !s.m_playing) s.Play();
                    continue;
                }
                if (AudioListener.pause) continue;
                if (s.m_oneShotLeft > 0f) s.m_oneShotLeft -= dt;
                if (!s.m_playing) continue;
                if (s.clip == null)
                {
                    s.m_playing = false;
                    continue;
                }
                float length = s.clip.length;
                s.m_time += dt * (s.pitch > 0f ? s.pitch : 1f);
                if (s.m_time < length) continue;
                if (s.loop && length > 0f)
                {
                    s.m_time %= length;
                }
                else
                {
                    s.m_time = length;
                    s.m_playing = false;
                }
            }
        }
    }

    public sealed class AudioListener : Behaviour
    {
        static float s_volume = 1f;

        /// <summary>Kept only; nothing is heard.</summary>
        public static float volume
        {
            get { return s_volume; }
            set { s_volume = value; }
        }

        /// <summary>While true, no source advances its play time.</summary>
        public static bool pause { get; set; }

        internal static void ResetState()
        {
            s_volume = 1f;
            pause = false;
        }
    }
}
