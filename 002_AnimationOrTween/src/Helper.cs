// Stand-in for the game's own constant holder Helper (its text was not shipped): only the members the jobs need.

/// <summary>
/// Names and texts shared by the game's scripts.
/// </summary>
public static class Helper
{
	/// <summary>
	/// Message that UIPopupList sends to LanguageSelection with the chosen language.
	/// </summary>
	public const string PARAMETER_ONLANGUAGESELECTION = "OnLanguageSelection";
}
