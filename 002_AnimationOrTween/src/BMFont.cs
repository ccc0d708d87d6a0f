using UnityEngine;
using System.Collections.Generic;

[System.Serializable]
public class BMFont
{
	[SerializeField][HideInInspector] private BMGlyph[] mGlyphs;
	[SerializeField][HideInInspector] private int mSize;
    [SerializeField][HideInInspector] private int mBase;
    [SerializeField][HideInInspector] private int mWidth;
    [SerializeField][HideInInspector] private int mHeight;
	[HideInInspector][SerializeField] private string mSpriteName;
	[SerializeField][HideInInspector] private List<BMGlyph> mSaved = new List<BMGlyph>();
	[HideInInspector][SerializeField] private List<BMSymbol> mSymbols = new List<BMSymbol>();
	/// <summary>
	/// Not serialized; it is rebuilt from mSaved on the first GetGlyph after load.
	/// </summary>
	private Dictionary<int, BMGlyph> mDict = new Dictionary<int, BMGlyph>();

	/// <summary>
	/// Whether the glypch data is valid.
	/// </summary>

	public bool isValid { get { return mSaved.Count > 0 || LegacyCheck(); } }

	/// <summary>
	/// Size of the characters.
	/// </summary>

	public int charSize { get { return mSize; } set { mSize = value; } }

	/// <summary>
	/// Base of the font.
	/// </summary>

	public int baseOffset { get { return mBase; } set { mBase = value; } }

	/// <summary>
	/// Texture size must be known in order to convert pixel coordinates to UV coordinates.
	/// </summary>

	public int texWidth { get { return mWidth; } set { mWidth = value; } }

	/// <summary>
	/// Texture size must be known in order to convert pixel coordinates to UV coordinates.
	/// </summary>

	public int texHeight { get { return mHeight; } set { mHeight = value; } }

	/// <summary>
	/// Number of glyphs available.
	/// </summary>

	public int glyphCount { get { return isValid ? mSaved.Count : 0; } }

	/// <summary>
	/// Name of the sprite where the glyphs are defined.
	/// </summary>

	public string spriteName { get { return mSpriteName; } set { mSpriteName = value; } }

	/// <summary>
	/// List of symbols within the font.
	/// </summary>

	public List<BMSymbol> symbols { get { return mSymbols; } }

	/// <summary>
	/// Legacy data check.
	/// </summary>

	public bool LegacyCheck ()
	{
		// isValid and glyphCount call this, so reading them can migrate data. The old array moves
		// into mSaved and mDict, keyed by array position. Null entries are skipped, but their
		// positions are still used as indices. The array is then dropped, so the move runs once.
		if (mGlyphs != null && mGlyphs.Length > 0)
		{
			for (int i = 0, imax = mGlyphs.Length; i < imax; ++i)
			{
				BMGlyph glyph = mGlyphs[i];

				if (glyph != null)
				{
					glyph.index = i;
					mSaved.Add(glyph);
					mDict.Add(i, glyph);
				}
			}
			mGlyphs = null;
			return true;
		}
		return false;
	}

	/// <summary>
	/// Array size is limited by font file capacity, so this function is usually unnecessary.
	/// </summary>

	private int GetArraySize (int index)
	{
		// Rounds an index up to 256, 65536 or 262144. For example, 300 gives 65536; 262144 and
		// above give 0.
		if (index < 256) return 256;
		if (index < 65536) return 65536;
		if (index < 262144) return 262144;
		return 0;
	}

	/// <summary>
	/// It's more efficient to cache the glyph reference.
	/// </summary>

	public BMGlyph GetGlyph (int index, bool createIfMissing)
	{
		BMGlyph glyph = null;

		// An empty dictionary means it has not been built since load.
		if (mDict.Count == 0)
		{
			// Sometimes legacy data gets loaded as Awake() is called on the component, but before 'font' gets assigned
			if (mSaved.Count == 0)
			{
				LegacyCheck();
			}
			else
			{
				for (int i = 0, imax = mSaved.Count; i < imax; ++i)
				{
					BMGlyph bm = mSaved[i];
					mDict.Add(bm.index, bm);
				}
			}
		}

		// A missing glyph returns null unless createIfMissing is set. In that case it is added to
		// both mSaved and mDict, keeping the two in step.
		if (!mDict.TryGetValue(index, out glyph))
		{
			if (createIfMissing)
			{
				glyph = new BMGlyph();
				glyph.index = index;
				mSaved.Add(glyph);
				mDict.Add(index, glyph);
			}
		}
		return glyph;
	}

	/// <summary>
	/// It's more efficient to cache the glyph reference.
	/// </summary>

	public BMGlyph GetGlyph (int index) { return GetGlyph(index, false); }

	/// <summary>
	/// Retrieves the specified symbol, optionally creating one if it's not already present.
	/// </summary>

	public BMSymbol GetSymbol (string sequence, bool createIfMissing)
	{
		// Linear search for an exact sequence; the first match wins.
		for (int i = 0, imax = symbols.Count; i < imax; ++i)
		{
			BMSymbol sym = symbols[i];
			if (sym.sequence == sequence) return sym;
		}

		if (createIfMissing)
		{
			BMSymbol sym = new BMSymbol();
			sym.sequence = sequence;
			symbols.Add(sym);
			return sym;
		}
		return null;
	}

	/// <summary>
	/// Match a symbol to the beginning of the specified text.
	/// </summary>

	public BMSymbol MatchSymbol (string text, int offset, int textLength)
	{
		int count = mSymbols.Count;
		if (count == 0) return null;

		// textLength becomes the characters left after offset. Length 10 with offset 7 leaves 3,
		// so longer symbols are skipped.
		textLength -= offset;

		// Symbols are tried in list order, so an earlier shorter symbol beats a later longer one
		// sharing its prefix.
		for (int i = 0; i < count; ++i)
		{
			BMSymbol sym = mSymbols[i];

			int symbolLength = sym.length;
			// Zero-length symbols are skipped so they never match every position.
			if (symbolLength == 0 || textLength < symbolLength) continue;

			bool match = true;

			for (int c = 0; c < symbolLength; ++c)
			{
				if (text[offset + c] != sym.sequence[c])
				{
					match = false;
					break;
				}
			}
			if (match) return sym;
		}
		return null;
	}

	/// <summary>
	/// Clear all the font data.
	/// </summary>

	public void Clear ()
	{
		// Symbols are left in place.
		mGlyphs = null;
		mDict.Clear();
		mSaved.Clear();
	}

	/// <summary>
	/// Trim the glyphs, keeping them within the specified bounds.
	/// </summary>

	public void Trim (int xMin, int yMin, int xMax, int yMax)
	{
		// Reading isValid may first migrate legacy glyphs.
		if (isValid)
		{
			for (int i = 0, imax = mSaved.Count; i < imax; ++i)
			{
				BMGlyph glyph = mSaved[i];
				if (glyph != null) glyph.Trim(xMin, yMin, xMax, yMax);
			}
		}
	}
}
