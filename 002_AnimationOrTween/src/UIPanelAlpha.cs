using UnityEngine;

/// <summary>
/// Simple alpha script -- it sets the alpha of all widgets below this object.
/// </summary>

/**
 * 设置层的透明度
 */
[AddComponentMenu("NGUI/Interaction/Panel Alpha")]
public class UIPanelAlpha : MonoBehaviour
{
    Collider[] mColliders;
    UIWidget[] mChildren;
    /// <summary>
    /// Each widget's alpha as found at Start. Output is this base times the panel alpha: 0.8 at
    /// panel alpha 0.5 shows as 0.4. Widgets and colliders added after Start are not affected.
    /// </summary>
    float[] mAlpha;

    public float alpha = 1f;
    float mLastAlpha = 1f;

    /// <summary>
    /// 当前的状态 1 半透明中
    /// 0 全透明
    /// 2 正常显示
    /// </summary>
    public int state = 2;

    /// <summary>
    /// Initialize the widget colors.
    /// </summary>

    void Start()
    {
        mColliders = GetComponentsInChildren<Collider>(true);
        mChildren = GetComponentsInChildren<UIWidget>(true);

        // With no widgets the component disables itself, so Update never runs.
        if (mChildren.Length == 0)
        {
            Debug.LogError(jg.BG(), this);
            enabled = false;
        }
        else
        {
            mAlpha = new float[mChildren.Length];

            for (int i = 0, imax = mChildren.Length; i < imax; i++)
                mAlpha[i] = mChildren[i].alpha;
			mLastAlpha = Mathf.Clamp01(alpha);
			// Alpha below 0.01 gives 0, anything else 2, so that UpdateAlpha below takes a partly
			// transparent panel through the state-2 step that turns its colliders and tweens off.
			state = (mLastAlpha < 0.01f ? 0 : 2);
            UpdateAlpha();
        }
    }

    /// <summary>
    /// Update the widgets' alpha value when it has changed.
    /// </summary>

    void Update()
    {
        alpha = Mathf.Clamp01(alpha);

        if (mLastAlpha != alpha)
        {
            mLastAlpha = alpha;
            UpdateAlpha();
        }
    }

    /// <summary>
    /// Set the alpha on all widgets.
    /// </summary>

    void UpdateAlpha()
    {
        for (int i = 0, imax = mChildren.Length; i < imax; i++)
        {
            UIWidget w = mChildren[i];
            if (w != null) w.alpha = mAlpha[i] * alpha;
        }

        // Leaving state 0 reactivates the children so the fade-in shows. Colliders stay off until
        // alpha passes 0.99.
        if (state == 0)
        {
            Transform t = transform;
            for (int i = 0, imax = t.childCount; i < imax; i++)
            {
                NGUITools.SetActive(t.GetChild(i).gameObject, true);
            }
            for (int i = 0, imax = mColliders.Length; i < imax; i++)
            {
                mColliders[i].enabled = false;
            }
            state = 1;
        }
        else if (state == 2 && alpha < 0.99f)
        {
            // On leaving full visibility, child color tweens are disabled and colliders are turned
            // off, so a partly transparent panel takes no clicks.
            TweenColor[] tc = GetComponentsInChildren<TweenColor>();
            for (int i = 0, imax = tc.Length; i < imax; i++)
            {
                tc[i].enabled = false;
            }

            for (int i = 0, imax = mColliders.Length; i < imax; i++)
            {
                mColliders[i].enabled = false;
            }
            state = 1;
        }

        // This is checked in the same call as the steps above. Going from 0 straight to full alpha
        // therefore passes through 1 to 2 and re-enables colliders at once.
        if (state == 1)
        {
            if (alpha < 0.01f)
            {
                Transform t = transform;
                for (int i = 0, imax = t.childCount; i < imax; i++)
                {
                    NGUITools.SetActive(t.GetChild(i).gameObject, false);
                }
                state = 0;
            }
            else if (alpha > 0.99f)
            {
                for (int i = 0, imax = mColliders.Length; i < imax; i++)
                {
                    mColliders[i].enabled = true;
                }
                state = 2;
            }
        }
    }
}
