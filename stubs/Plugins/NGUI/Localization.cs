// Stand-in for the NGUI UI kit: Localization, the key-to-text table of the current language.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Holds the language files (text assets of "KEY = text" lines, read with ByteReader) and the
/// table of the current language. The first language in use, loaded when first asked for, is the
/// one saved in PlayerPrefs "Language", or else the first known one. Switching language saves the
/// choice and sends OnLocalize(this) to every active object.
/// </summary>
public class Localization : MonoBehaviour
{
	static Localization mInst;

	/// <summary>
	/// The live localization, or null when the scene has none.
	/// </summary>
	static public Localization instance
	{
		get
		{
			if (mInst == null) mInst = Object.FindObjectOfType(typeof(Localization)) as Localization;
			return mInst;
		}
	}

	/// <summary>
	/// The language files; each asset's name is its language's name.
	/// </summary>
	public TextAsset[] knownLanguages;

	Dictionary<string, string> mDictionary = new Dictionary<string, string>();
	string mLanguage;

	/// <summary>
	/// Name of the language in use. Setting a known language (one of knownLanguages, or a text
	/// asset of that name in Resources) loads it, saves it and tells every object; an unknown name
	/// changes nothing.
	/// </summary>
	public string currentLanguage
	{
		get
		{
			if (string.IsNullOrEmpty(mLanguage))
			{
				string first = (knownLanguages != null && knownLanguages.Length > 0 && knownLanguages[0] != null) ? knownLanguages[0].name : null;
				string saved = PlayerPrefs.HasKey("Language") ? PlayerPrefs.GetString("Language") : null;
				if (!Load(Find(saved), false)) Load(Find(first), false);
			}
			return mLanguage;
		}
		set
		{
			if (mLanguage != value) Load(Find(value), true);
		}
	}

	/// <summary>
	/// The text of the key in the current language, or the key itself when it has none.
	/// </summary>
	public string Get (string key)
	{
		if (key == null) return null;
		string val;
		if (currentLanguage != null && mDictionary.TryGetValue(key, out val)) return val;
		return key;
	}

	void Awake () { if (mInst == null) mInst = this; }

	void OnDestroy () { if (mInst == this) mInst = null; }

	TextAsset Find (string language)
	{
		if (string.IsNullOrEmpty(language)) return null;

		if (knownLanguages != null)
		{
			foreach (TextAsset asset in knownLanguages)
				if (asset != null && asset.name == language) return asset;
		}
		return Resources.Load(language) as TextAsset;
	}

	bool Load (TextAsset asset, bool notify)
	{
		if (asset == null) return false;

		mDictionary = new ByteReader(asset).ReadDictionary();
		mLanguage = asset.name;
		PlayerPrefs.SetString("Language", mLanguage);
		if (!notify) return true;

		foreach (Object o in Object.FindObjectsOfType(typeof(GameObject)))
		{
			GameObject go = o as GameObject;
			if (go != null) go.SendMessage("OnLocalize", this, SendMessageOptions.DontRequireReceiver);
		}
		return true;
	}
}
