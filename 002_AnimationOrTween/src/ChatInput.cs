using UnityEngine;

/// <summary>
/// Very basic example of a script that sends the contents of an input field to the UITextList.
/// </summary>

[AddComponentMenu("NGUI/Examples/Chat Input")]
[RequireComponent(typeof(UIInput))]
public class ChatInput : MonoBehaviour
{
	/// <summary>
	/// UITextList it will be communicating with.
	/// </summary>

	public UITextList textList;

	/// <summary>
	/// Whether the text list is filled with example lines on start.
	/// </summary>

	public bool fillWithDummyData = false;

	UIInput mInput;
	/// <summary>
	/// Set after a submit so the Return key-up that follows doesn't reselect the field at once.
	/// </summary>
	bool mIgnoreNextSubmit = false;

	void Start ()
	{
		mInput = GetComponent<UIInput>();
		
		if (fillWithDummyData && textList != null)
		{
			for (int i = 0; i < 30; ++i)
			{
				textList.Add((i % 2 == 0 ?
					"[AAAAAA]" :
					"[FFFFFF]") +
					"Someone: " +
					"[-]This is an example paragraph for the text list, testing line " + i);
			}
		}
	}

	/// <summary>
	/// Mark as selected on Return.
	/// </summary>

	void Update ()
	{
		if (Input.GetKeyUp(KeyCode.Return))
		{
			// Return focuses the input only when this release isn't the one that just sent a
			// message.
			if (!mIgnoreNextSubmit && !mInput.selected)
			{
				mInput.selected = true;
			}
			mIgnoreNextSubmit = false;
		}
	}

	/// <summary>
	/// Callback triggered by the UIInput.
	/// </summary>

	void OnSubmit ()
	{
		if (textList != null)
		{
			// Markup symbols are stripped, so players can't inject colour tags; empty results are
			// dropped.
			string text = NGUITools.StripSymbols(mInput.text);

			if (!string.IsNullOrEmpty(text))
			{
				textList.Add(text);
				mInput.text = string.Empty;
				mInput.selected = false;
			}
		}
	
		// We want to ignore the next submit event as the chat input maintains selection whilst chat is showing.
		mIgnoreNextSubmit = true;
	}
}
