using UnityEngine;

/// <summary>
/// This is an example script that will let you select the language.
/// </summary>

[AddComponentMenu("NGUI/Interaction/Language Selection")]
[RequireComponent(typeof(UIPopupList))]
public class LanguageSelection : MonoBehaviour
{
	UIPopupList mList;
	
	void Start()
	{
		mList = GetComponent<UIPopupList>();
		UpdateList();
		
		// Route selection changes to this object
		mList.eventReceiver = gameObject;
		// Selection changes are sent by name to this object, so this constant must name a method
		// here that takes the chosen language string.
		mList.functionName = Helper.PARAMETER_ONLANGUAGESELECTION;
	}
	
	/// <summary>
	/// Copy all available languages into the popup list.
	/// </summary>
	
	void UpdateList()
	{
		if (Localization.instance != null && Localization.instance.knownLanguages != null)
		{
			// The items are rebuilt each time. Null language assets are skipped, and the current
			// language becomes the selection.
			mList.items.Clear();
			for (int i = 0, imax = Localization.instance.knownLanguages.Length; i < imax; ++i)
			{
				TextAsset asset = Localization.instance.knownLanguages[i];
				if (asset != null) mList.items.Add(asset.name);
			}
			mList.selection = Localization.instance.currentLanguage;
		}
	}
	
	/// <summary>
	/// Select the specified language.
	/// </summary>
	
	void OnLanguageSelection (string language)
	{
		// With no Localization instance, the choice is ignored.
		if (Localization.instance != null)
		{
			Localization.instance.currentLanguage = language;
		}
	}
}
