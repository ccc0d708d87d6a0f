/*
 * Stores one glyph's rectangle, drawing offsets, advance, channel and kerning pairs keyed by the
 * preceding character. SetKerning adds or updates a pair that GetKerning finds by linear scan, and
 * Trim clips the rectangle to bounds.
 */
using System.Collections.Generic;
using System;

[Serializable]
public class BMGlyph
{
	/// <summary>
	/// Returns the specified amount of kerning, if available.
	/// </summary>

	public int GetKerning (int previousChar)
	{
		if (kernings != null)
		{
			for (int i = 0, imax = kernings.Count; i < imax; ++i)
			{
				Kerning k = kernings[i];
				// The first match wins; with no list or no match the result is 0.
				if (k.previousChar == previousChar) return k.amount;
			}
		}
		return 0;
	}

	/// <summary>
	/// Used to trim the glyph's dimensions.
	/// </summary>

	public void Trim (int xMin, int yMin, int xMax, int yMax)
	{
		// The far edges are taken before x and y move, so x=2, width=10, xMin=5, xMax=10 gives
		// x=5, width=5 and offsetX+3.
		int x1 = x + width;
		int y1 = y + height;

		if (x < xMin)
		{
			int i = xMin - x;
			x += i;
			width -= i;
			offsetX += i;
		}

		if (y < yMin)
		{
			int i = yMin - y;
			y += i;
			height -= i;
			offsetY += i;
		}

		if (x1 > xMax) width -= x1 - xMax;
		if (y1 > yMax) height -= y1 - yMax;
	}

	public int index;

	public int x;

	public int y;

	public int width;

	public int height;

	public int offsetX;

	public int offsetY;

	public int advance;

	public int channel;

	public List<Kerning> kernings;

	/// <summary>
	/// Sets the kerning amount for the specified previous character.
	/// </summary>

	public void SetKerning (int previousChar, int amount)
	{
		if (kernings == null) kernings = new List<Kerning>();

		for (int i = 0; i < kernings.Count; ++i)
		{
			if (kernings[i].previousChar == previousChar)
			{
				// Kerning is a struct, so the entry is copied, changed and written back.
				Kerning k = kernings[i];
				k.amount = amount;
				kernings[i] = k;
				return;
			}
		}

		Kerning kern = new Kerning();
		kern.previousChar = previousChar;
		kern.amount = amount;
		kernings.Add(kern);
	}

	public struct Kerning
	{
		public int previousChar;
		public int amount;
	}
};
