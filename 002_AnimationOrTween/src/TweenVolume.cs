using UnityEngine;

/// <summary>
/// Tween the audio source's volume.
/// </summary>

[AddComponentMenu("NGUI/Tween/Volume")]
public class TweenVolume : UITweener
{
    public float from;
    public float to = 1f;

    AudioSource mSource;

    /// <summary>
    /// Cached audio source.
    /// </summary>

    public AudioSource audioSource
    {
        get
        {
            // Looks on this object, then in children; with no source it logs and disables the
            // tween.
            if (mSource == null)
            {
                mSource = audio;
                if (mSource == null) mSource = GetComponentInChildren<AudioSource>();

                if (mSource == null)
                {
                    Debug.LogError(jg.BV(), this);
                    enabled = false;
                }
            }
            return mSource;
        }
    }

    /// <summary>
    /// Tween's current value.
    /// </summary>

    public float volume { get { return audioSource.volume; } set { audioSource.volume = value; } }

    /// <summary>
    /// Tween the value.
    /// </summary>

    override protected void OnUpdate(float factor, bool isFinished)
    {
        volume = from * (1f - factor) + to * factor;
        // mSource is filled by the audioSource getter that the volume setter calls above; the
        // source switches off at 0.01 volume or less.
        mSource.enabled = (mSource.volume > 0.01f);
    }

    /// <summary>
    /// Start the tweening operation.
    /// </summary>

    static public TweenVolume Begin(GameObject go, float duration, float targetVolume)
    {
        TweenVolume comp = UITweener.Begin<TweenVolume>(go, duration);
        // Starts from the current volume.
        comp.from = comp.volume;
        comp.to = targetVolume;
        return comp;
    }
}
