/*
 * Tweens a color and writes it at once to every target Awake found: a child UIWidget, this
 * renderer's material and this light. The getter reads the widget first, then the light, then the
 * material, and gives black when none exists. Begin uses that getter so the tween starts from the
 * current color.
 */
using UnityEngine;

/// <summary>
/// Tween the object's color.
/// </summary>

[AddComponentMenu("NGUI/Tween/Color")]
public class TweenColor : UITweener
{
    public Color from = Color.white;
    public Color to = Color.white;

    Transform mTrans;
    UIWidget mWidget;
    Material mMat;
    Light mLight;

    /// <summary>
    /// Tween's current value.
    /// </summary>

    public Color color
    {
        get
        {
            if (mWidget != null) return mWidget.color;
            if (mLight != null) return mLight.color;
            if (mMat != null) return mMat.color;
            return Color.black;
        }
        set
        {
            if (mWidget != null) mWidget.color = value;

            if (mMat != null)
            {
                mMat.color = value;
            }

            if (mLight != null)
            {
                mLight.color = value;
                // A near-black value, with channels summing to 0.01 or less, switches the light
                // off.
                mLight.enabled = (value.r + value.g + value.b) > 0.01f;
            }
        }
    }

    void Awake()
    {
        mWidget = GetComponentInChildren<UIWidget>();

        Renderer ren = renderer;
        if (ren != null) mMat = ren.material;

        mLight = light;
    }

    /// <summary>
    /// Tween the value.
    /// </summary>

    override protected void OnUpdate(float factor, bool isFinished)
    {
        // Linear blend: factor 0.25 gives 75% of from plus 25% of to.
        color = from * (1f - factor) + to * factor;
    }

    /// <summary>
    /// Start the tweening operation.
    /// </summary>

    static public TweenColor Begin(GameObject go, float duration, Color color)
    {
        TweenColor comp = UITweener.Begin<TweenColor>(go, duration);
        comp.from = comp.color;
        comp.to = color;
        return comp;
    }
}
