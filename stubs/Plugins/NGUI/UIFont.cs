// Stand-in for the NGUI UI kit: UIFont, a bitmap font (BMFont data) that measures and wraps text.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Measures text with the glyphs, kerning and symbols of its BMFont data. A character that the
/// data lacks (or a font with no glyphs at all) is half the font size wide.
/// Widths are in pixels of the font; "relative" sizes divide them by the font size.
/// </summary>
public class UIFont : MonoBehaviour
{
	/// <summary>
	/// How symbols (character sequences drawn as one picture) are shown: not at all, or as
	/// pictures.
	/// </summary>
	public enum SymbolStyle
	{
		None,
		Uncolored,
	}

	internal const int DefaultSize = 16;

	[SerializeField] BMFont mFont = new BMFont();

	/// <summary>
	/// The font's glyph data.
	/// </summary>
	public BMFont bmFont { get { return mFont; } set { mFont = value; } }

	/// <summary>
	/// Line height in pixels: the data's character size, or 16 when it gives none.
	/// </summary>
	public int size { get { return (mFont != null && mFont.charSize > 0) ? mFont.charSize : DefaultSize; } }

	/// <summary>
	/// Wraps text into lines no wider than maxWidth (in units of the font size; 0 or less means no
	/// limit), breaking at spaces, or inside a word longer than a line. With maxLines above 0 the
	/// lines after that count are dropped. Encoding markup ([RRGGBB], [-]) takes no width when
	/// encoding is on; symbols count as one picture when the style is not None.
	/// </summary>
	public string WrapText (string text, float maxWidth, int maxLines, bool encoding, SymbolStyle symbolStyle)
	{
		return Wrap(mFont, size, text, maxWidth, maxLines, encoding, symbolStyle);
	}

	internal static string Wrap (BMFont bm, int size, string text, float maxWidth, int maxLines, bool encoding, SymbolStyle style)
	{
		if (string.IsNullOrEmpty(text)) return "";
		float limit = maxWidth * size;
		bool wrap = limit > 0f;
		List<string> lines = new List<string>();

		foreach (string paragraph in text.Split('\n'))
		{
			string line = null;

			foreach (string word in paragraph.Split(' '))
			{
				string candidate = (line == null) ? word : line + " " + word;

				if (!wrap || MeasureLine(bm, size, candidate, encoding, style) <= limit)
				{
					line = candidate;
					continue;
				}

				if (line != null) lines.Add(line);

				// A word wider than a whole line is cut where the line is full.
				string rest = word;

				while (rest.Length > 1 && MeasureLine(bm, size, rest, encoding, style) > limit)
				{
					int n = 1;
					while (n < rest.Length && MeasureLine(bm, size, rest.Substring(0, n + 1), encoding, style) <= limit) ++n;
					lines.Add(rest.Substring(0, n));
					rest = rest.Substring(n);
				}
				line = rest;
			}
			lines.Add(line ?? "");
		}

		if (maxLines > 0 && lines.Count > maxLines) lines.RemoveRange(maxLines, lines.Count - maxLines);
		return string.Join("\n", lines);
	}

	/// <summary>
	/// Size of the printed text in units of the font size: x the widest line, y the line count.
	/// </summary>
	internal static Vector2 PrintedSize (BMFont bm, int size, string text, bool encoding, SymbolStyle style)
	{
		if (string.IsNullOrEmpty(text)) return Vector2.zero;
		string[] lines = text.Split('\n');
		float width = 0f;

		foreach (string line in lines)
			width = Mathf.Max(width, MeasureLine(bm, size, line, encoding, style));
		return new Vector2(width / size, lines.Length);
	}

	/// <summary>
	/// Width in pixels of one line of text.
	/// </summary>
	static float MeasureLine (BMFont bm, int size, string text, bool encoding, SymbolStyle style)
	{
		bool glyphs = (bm != null && bm.isValid);
		float width = 0f;
		int prev = 0;

		for (int i = 0; i < text.Length; ++i)
		{
			if (encoding)
			{
				int n = NGUITools.ParseSymbol(text, i);
				if (n > 0) { i += n - 1; continue; }
			}

			if (style != SymbolStyle.None && bm != null)
			{
				BMSymbol sym = bm.MatchSymbol(text, i, text.Length);

				if (sym != null)
				{
					width += sym.width;
					i += sym.length - 1;
					prev = 0;
					continue;
				}
			}

			char c = text[i];
			BMGlyph glyph = glyphs ? bm.GetGlyph(c) : null;

			if (glyph != null) width += glyph.advance + ((prev != 0) ? glyph.GetKerning(prev) : 0);
			else width += size * 0.5f;
			prev = c;
		}
		return width;
	}
}
