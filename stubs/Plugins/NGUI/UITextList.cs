// Stand-in for the NGUI UI kit: UITextList, a scrolling list of text paragraphs.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Keeps the last 50 paragraphs added, oldest first, and shows them in a label on this object or
/// under it, one a line.
/// </summary>
public class UITextList : MonoBehaviour
{
	const int MaxEntries = 50;

	List<string> mParagraphs = new List<string>();
	UILabel mLabel;

	/// <summary>
	/// Adds a paragraph at the end, dropping the oldest past the limit.
	/// </summary>
	public void Add (string text)
	{
		mParagraphs.Add(text);
		if (mParagraphs.Count > MaxEntries) mParagraphs.RemoveAt(0);

		if (mLabel == null) mLabel = GetComponentInChildren<UILabel>();
		if (mLabel != null) mLabel.text = string.Join("\n", mParagraphs);
	}
}
