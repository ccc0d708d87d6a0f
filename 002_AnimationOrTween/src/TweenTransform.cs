/*
 * Blends this object's world position, world rotation and local scale toward the to transform.
 * With from set, both ends are read afresh on each update, so moving endpoints are followed.
 * Without from, the object's own pose from the first update is the start. When parentWhenFinished
 * is set, the object becomes a child of to at the end.
 */
using UnityEngine;

/// <summary>
/// Tween the object's position, rotation and scale.
/// </summary>

[AddComponentMenu("NGUI/Tween/Transform")]
public class TweenTransform : UITweener
{
    public Transform from;
    public Transform to;
    public bool parentWhenFinished = false;

    Transform mTrans;
    Vector3 mPos;
    Quaternion mRot;
    Vector3 mScale;

    /// <summary>
    /// Tween the value.
    /// </summary>

    override protected void OnUpdate(float factor, bool isFinished)
    {
        // While to is null, the update does nothing.
        if (to != null)
        {
            // mTrans doubles as a first-run flag: the start pose is captured once and kept, even
            // if the tween is run again later.
            if (mTrans == null)
            {
                mTrans = transform;
                mPos = mTrans.position;
                mRot = mTrans.rotation;
                mScale = mTrans.localScale;
            }

            if (from != null)
            {
                mTrans.position = from.position * (1f - factor) + to.position * factor;
                mTrans.localScale = from.localScale * (1f - factor) + to.localScale * factor;
                // Slerp blends the rotations so in-between frames stay valid rotations.
                mTrans.rotation = Quaternion.Slerp(from.rotation, to.rotation, factor);
            }
            else
            {
                mTrans.position = mPos * (1f - factor) + to.position * factor;
                mTrans.localScale = mScale * (1f - factor) + to.localScale * factor;
                mTrans.rotation = Quaternion.Slerp(mRot, to.rotation, factor);
            }

            if (parentWhenFinished)
            {
                if (isFinished) mTrans.parent = to;
            }
        }
    }

    /// <summary>
    /// Start the tweening operation.
    /// </summary>

    static public TweenTransform Begin(GameObject go, float duration, Transform to) { return Begin(go, duration, null, to); }

    /// <summary>
    /// Start the tweening operation.
    /// </summary>

    static public TweenTransform Begin(GameObject go, float duration, Transform from, Transform to)
    {
        TweenTransform comp = UITweener.Begin<TweenTransform>(go, duration);
        comp.from = from;
        comp.to = to;
        return comp;
    }
}
