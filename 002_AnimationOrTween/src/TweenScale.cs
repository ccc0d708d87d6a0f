/*
 * Tweens local scale linearly from from to to. When updateTable is set, it also asks the nearest
 * parent UITable to reposition after every step, so the table layout follows the size. Begin
 * starts from the current scale.
 */
using UnityEngine;

/// <summary>
/// Tween the object's local scale.
/// </summary>

[AddComponentMenu("NGUI/Tween/Scale")]
public class TweenScale : UITweener
{
    public Vector3 from = Vector3.one;
    public Vector3 to = Vector3.one;
    public bool updateTable = false;

    Transform mTrans;
    UITable mTable;

    public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }

    /// <summary>
    /// Tween's current value.
    /// </summary>

    public Vector3 scale { get { return cachedTransform.localScale; } set { cachedTransform.localScale = value; } }

    /// <summary>
    /// Tween the value.
    /// </summary>

    override protected void OnUpdate(float factor, bool isFinished)
    {
        // At factor 0.5, between (1,1,1) and (2,2,2), this gives (1.5,1.5,1.5).
        cachedTransform.localScale = from * (1f - factor) + to * factor;

        if (updateTable)
        {
            if (mTable == null)
            {
                mTable = NGUITools.FindInParents<UITable>(gameObject);
                // With no UITable above, updateTable is turned off so the search is not repeated
                // on every update.
                if (mTable == null) { updateTable = false; return; }
            }
            mTable.repositionNow = true;
        }
    }

    /// <summary>
    /// Start the tweening operation.
    /// </summary>

    static public TweenScale Begin(GameObject go, float duration, Vector3 scale)
    {
        TweenScale comp = UITweener.Begin<TweenScale>(go, duration);
        comp.from = comp.scale;
        comp.to = scale;
        return comp;
    }
}
