// Stand-in for the NGUI UI kit: UILabel, a widget that prints text with a UIFont.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the text and the settings it is printed with. The label's local scale is the printed
/// font size in pixels, so lineWidth (pixels) divided by the scale gives the width in font units.
/// What a visible label shows is listed by VisibleTexts() for the host's screen output.
/// </summary>
public class UILabel : UIWidget
{
	[SerializeField] UIFont mFont;
	[SerializeField] string mText = "";
	[SerializeField] int mLineWidth = 0;
	[SerializeField] int mMaxLineCount = 0;
	[SerializeField] bool mEncoding = true;
	[SerializeField] UIFont.SymbolStyle mSymbols = UIFont.SymbolStyle.Uncolored;

	/// <summary>
	/// Font used to print the text. Without one, each character is half a font size wide.
	/// </summary>
	public UIFont font
	{
		get { return mFont; }
		set { if (mFont != value) { mFont = value; MarkAsChanged(); } }
	}

	/// <summary>
	/// Text of the label (null is kept as an empty text).
	/// </summary>
	public string text
	{
		get { return mText; }
		set { if (value == null) value = ""; if (mText != value) { mText = value; MarkAsChanged(); } }
	}

	/// <summary>
	/// Maximum width of a line in pixels; 0 means no wrapping.
	/// </summary>
	public int lineWidth
	{
		get { return mLineWidth; }
		set { if (mLineWidth != value) { mLineWidth = value; MarkAsChanged(); } }
	}

	/// <summary>
	/// Maximum number of lines shown; 0 means no limit.
	/// </summary>
	public int maxLineCount
	{
		get { return mMaxLineCount; }
		set { if (mMaxLineCount != value) { mMaxLineCount = value; MarkAsChanged(); } }
	}

	/// <summary>
	/// Whether color markup ([RRGGBB] ... [-]) in the text is read as markup rather than shown.
	/// </summary>
	public bool supportEncoding
	{
		get { return mEncoding; }
		set { if (mEncoding != value) { mEncoding = value; MarkAsChanged(); } }
	}

	/// <summary>
	/// How the font's symbols are shown.
	/// </summary>
	public UIFont.SymbolStyle symbolStyle
	{
		get { return mSymbols; }
		set { if (mSymbols != value) { mSymbols = value; MarkAsChanged(); } }
	}

	BMFont bm { get { return (mFont != null) ? mFont.bmFont : null; } }
	int fontSize { get { return (mFont != null) ? mFont.size : UIFont.DefaultSize; } }

	/// <summary>
	/// The text as printed: wrapped to lineWidth and cut to maxLineCount.
	/// </summary>
	string processedText
	{
		get
		{
			float scale = cachedTransform.localScale.x;
			float maxWidth = (mLineWidth > 0 && scale > 0f) ? mLineWidth / scale : 0f;
			return UIFont.Wrap(bm, fontSize, mText, maxWidth, mMaxLineCount, mEncoding, mSymbols);
		}
	}

	/// <summary>
	/// Size of the printed text in units of the font size (multiply by the local scale for
	/// pixels): x the widest line, y the number of lines.
	/// </summary>
	public Vector2 relativeSize
	{
		get { return UIFont.PrintedSize(bm, fontSize, processedText, mEncoding, mSymbols); }
	}

	/// <summary>
	/// Scales the label to the font's size in pixels and rounds its position.
	/// </summary>
	public override void MakePixelPerfect ()
	{
		if (mFont != null)
		{
			Vector3 scale = cachedTransform.localScale;
			scale.x = mFont.size;
			scale.y = mFont.size;
			cachedTransform.localScale = scale;
		}
		base.MakePixelPerfect();
	}

	/// <summary>
	/// Labels that show now: enabled, in an active hierarchy, not transparent, with some text.
	/// </summary>
	static List<UILabel> VisibleLabels ()
	{
		List<UILabel> list = new List<UILabel>();

		// FindObjectsOfType gives the labels of active objects only.
		foreach (Object o in Object.FindObjectsOfType(typeof(UILabel)))
		{
			UILabel lbl = o as UILabel;

			if (lbl != null && lbl.enabled && lbl.alpha > 0.001f && !string.IsNullOrEmpty(lbl.mText))
				list.Add(lbl);
		}
		return list;
	}

	/// <summary>
	/// What the visible labels show, one entry per label: the printed text (lines joined by '\n')
	/// without its color markup.
	/// </summary>
	public static List<string> VisibleTexts ()
	{
		List<string> texts = new List<string>();

		foreach (UILabel lbl in VisibleLabels())
		{
			string s = lbl.processedText;
			if (lbl.mEncoding) s = NGUITools.StripSymbols(s);
			if (!string.IsNullOrEmpty(s)) texts.Add(s);
		}
		return texts;
	}
}
