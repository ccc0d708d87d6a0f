/*
 * Holds a character sequence with its pixel rectangle, caching the sequence's length.
 */
using System;

[Serializable]
public class BMSymbol
{
	public string sequence;
	public int x;
	public int y;
	public int width;
	public int height;

	/// <summary>
	/// Counted on first read; later changes to sequence go unseen, and an empty sequence is
	/// recounted each time.
	/// </summary>
	public int length { get { if (mLength == 0) mLength = sequence.Length; return mLength; } }

	int mLength = 0;
}
