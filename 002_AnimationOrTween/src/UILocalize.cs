using UnityEngine;

/// <summary>
/// This script can be used on labels to localize their contents automatically as they change.
/// </summary>


[AddComponentMenu("NGUI/UI/Localize")]
[RequireComponent(typeof(UIWidget))]
public class UILocalize : MonoBehaviour
{
	/// <summary>
	/// Localization key.
	/// </summary>

	public string key;

	string mLanguage;
	bool mStarted = false;

	/// <summary>
	/// Only a language different from the last one applied triggers a refresh, so repeated notices
	/// for the same language do nothing.
	/// </summary>
	void OnLocalize (Localization loc)
	{
		if (mLanguage != loc.currentLanguage) {
			Localize ();
		}
	}

	/// <summary>
	/// Localize the widget on enable, but only if it has been started already.
	/// </summary>

	void OnEnable ()
	{
		// Before Start has run this is skipped, leaving the first localization to Start.
		if (mStarted && Localization.instance != null) {
			Localize ();
		}
	}

	/// <summary>
	/// Localize the widget on start.
	/// </summary>

	void Start ()
	{
		mStarted = true;
		if (Localization.instance != null) {
			Localize ();
		}
	}

	public void Localize ()
	{
		Localization loc = Localization.instance;

		UIWidget w = GetComponent<UIWidget> ();
		UILabel lbl = w as UILabel;
		UISprite sp = w as UISprite;

		// If no localization key has been specified, use the label's text as the key
		if (string.IsNullOrEmpty(mLanguage) && string.IsNullOrEmpty (key) && lbl != null) {
			// Only on the first pass, while mLanguage is still empty, is the label text taken as
			// the key. Afterwards the text holds a translation, not a key.
			key = lbl.text;
		}
		
		// Without a key, the widget's name is used instead
		string val = string.IsNullOrEmpty(key) ? loc.Get (w.name) : loc.Get (key);
		if (lbl != null)
			lbl.text = val;
		else if (sp != null) {
			sp.spriteName = val;
			sp.MakePixelPerfect ();
		}
		// Recording the language lets OnLocalize skip repeats and stops the label text from being
		// taken as the key again.
		mLanguage = loc.currentLanguage;

	}
}
