using UnityEngine;

/// <summary>
/// Tween the object's position.
/// </summary>

[AddComponentMenu("NGUI/Tween/Position")]
public class TweenPosition : UITweener
{
    public Vector3 from;
    public Vector3 to;

    Transform mTrans;

    /// <summary>
    /// Fetches the transform on first use, so it works before Awake.
    /// </summary>
    public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }

    /// <summary>
    /// Tween's current value.
    /// </summary>

    public Vector3 position { get { return cachedTransform.localPosition; } set { cachedTransform.localPosition = value; } }

    /// <summary>
    /// Tween the value.
    /// </summary>

    override protected void OnUpdate(float factor, bool isFinished)
    {
        // Local space: factor 0.5 from (0,0,0) to (10,0,0) gives (5,0,0).
        cachedTransform.localPosition = from * (1f - factor) + to * factor;
    }

    /// <summary>
    /// Start the tweening operation.
    /// </summary>

    static public TweenPosition Begin(GameObject go, float duration, Vector3 pos)
    {
        TweenPosition comp = UITweener.Begin<TweenPosition>(go, duration);
        // Starts from the current local position.
        comp.from = comp.position;
        comp.to = pos;
        return comp;
    }
}
