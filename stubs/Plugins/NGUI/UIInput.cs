// Stand-in for the NGUI UI kit: UIInput, an input field that takes typed text while selected.
using UnityEngine;

/// <summary>
/// While selected, the characters typed this frame (Input.inputString) are added to the text
/// ('\b' erases the last one). Return (the key, or '\n' / '\r' typed) sends OnSubmit to this
/// object. A label under the field, if any, shows the text.
/// </summary>
public class UIInput : MonoBehaviour
{
	string mText = "";
	UILabel mLabel;

	/// <summary>
	/// Whether the field is the selected UI object (UICamera's selection).
	/// </summary>
	public bool selected
	{
		get { return UICamera.selectedObject == gameObject; }
		set
		{
			if (value) UICamera.selectedObject = gameObject;
			else if (UICamera.selectedObject == gameObject) UICamera.selectedObject = null;
		}
	}

	/// <summary>
	/// Text of the field.
	/// </summary>
	public string text
	{
		get { return mText; }
		set
		{
			mText = value ?? "";
			if (mLabel == null) mLabel = GetComponentInChildren<UILabel>();
			if (mLabel != null) mLabel.text = mText;
		}
	}

	void Update ()
	{
		if (!selected) return;
		bool submit = Input.GetKeyDown(KeyCode.Return);
		string typed = Input.inputString;
		string t = mText;

		if (!string.IsNullOrEmpty(typed))
		{
			foreach (char c in typed)
			{
				if (c == '\b') { if (t.Length > 0) t = t.Substring(0, t.Length - 1); }
				else if (c == '\n' || c == '\r') submit = true;
				else if (c >= ' ') t += c;
			}
		}
		if (t != mText) text = t;
		if (submit) gameObject.SendMessage("OnSubmit", SendMessageOptions.DontRequireReceiver);
	}
}
