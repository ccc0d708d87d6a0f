// Stand-in for the NGUI UI kit: UIWidget, the base of every drawn UI element (labels, sprites).
using UnityEngine;

/// <summary>
/// A UI element with a color (alpha included). No geometry is built: the stand-in only keeps the
/// values that the scripts set and read.
/// </summary>
public class UIWidget : MonoBehaviour
{
	[SerializeField] Color mColor = Color.white;
	int mVisibleFlag = 1;
	Transform mTrans;

	/// <summary>
	/// Transform, fetched on first use.
	/// </summary>
	public Transform cachedTransform { get { if (mTrans == null) mTrans = transform; return mTrans; } }

	/// <summary>
	/// Color of the widget, alpha included.
	/// </summary>
	public Color color
	{
		get { return mColor; }
		set { if (mColor != value) { mColor = value; MarkAsChanged(); } }
	}

	/// <summary>
	/// Alpha part of the color.
	/// </summary>
	public float alpha
	{
		get { return mColor.a; }
		set { Color c = mColor; c.a = value; color = c; }
	}

	/// <summary>
	/// Visibility flag kept for the nodes that track this widget (1 = visible).
	/// </summary>
	public int visibleFlag { get { return mVisibleFlag; } set { mVisibleFlag = value; } }

	/// <summary>
	/// Tells the widget that it must be drawn again. The stand-in draws no geometry: what a widget
	/// shows is read from its values whenever it is asked for, so there is nothing to rebuild.
	/// </summary>
	public virtual void MarkAsChanged () { }

	/// <summary>
	/// Snaps the widget to whole pixels: the local position is rounded.
	/// </summary>
	public virtual void MakePixelPerfect ()
	{
		Vector3 pos = cachedTransform.localPosition;
		pos.x = Mathf.Round(pos.x);
		pos.y = Mathf.Round(pos.y);
		cachedTransform.localPosition = pos;
	}
}
