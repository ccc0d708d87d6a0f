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

	/// <summary>
	/// Difficulty names 0-6 of a level menu item. PARAMETER7 is also the one-character pad of the
	/// item's time text, so it is "0".
	/// </summary>
	public const string PARAMETER1 = "Novice";
	public const string PARAMETER2 = "Easy";
	public const string PARAMETER3 = "Medium";
	public const string PARAMETER4 = "Hard";
	public const string PARAMETER5 = "Expert";
	public const string PARAMETER6 = "Insane";
	public const string PARAMETER7 = "0";

	/// <summary>
	/// Pieces of a level menu item's label: name, difficulty, laps and best time.
	/// </summary>
	public const string PARAMETER8 = "\n";
	public const string PARAMETER9 = "  Laps: ";
	public const string PARAMETER10 = "  Best: ";
	public const string PARAMETER11 = ":";
	public const string PARAMETER12 = "--:--:--";

	/// <summary>
	/// Medal sprite names for places 1-3, and the item's place logs.
	/// </summary>
	public const string PARAMETER13 = "1st";
	public const string PARAMETER_2ND = "2nd";
	public const string PARAMETER_3RD = "3rd";
	public const string PARAMETER14 = "No place sprite on this level item";
	public const string PARAMETER_PLACE = "Place: ";

	/// <summary>
	/// Tag names of the level XML files (Resources/career_levels.xml, quickrace_levels.xml).
	/// </summary>
	public const string PARAMETER_LEVEL_LIST = "level_list";
	public const string PARAMETER_LEVEL = "level";
	public const string PARAMETER15 = "label";
	public const string PARAMETER16 = "filename";
	public const string PARAMETER17 = "graphic";
	public const string PARAMETER18 = "difficulty";
	public const string PARAMETER19 = "laps";
	public const string PARAMETER20 = "mousedifficulty";
	public const string PARAMETER21 = "cars";
	public const string PARAMETER22 = "car";
	public const string PARAMETER23 = "startingtimer";
	public const string PARAMETER24 = "unlocktime";
	public const string PARAMETER25 = "entryfee";
	public const string PARAMETER26 = "prizemoney";
	public const string PARAMETER27 = "place";
	public const string PARAMETER28 = "playerlevel";

	/// <summary>
	/// levelLoader: the parent object of the menu items and its logs.
	/// </summary>
	public const string PARAMETER_LEVELITEMS = "LevelItems";
	public const string PARAMETER_PARSELEVELS = "Parsing levels, quick play: ";
	public const string PARAMETER_ITEMSLOADED = "Levels loaded: ";

	/// <summary>
	/// levelManager: the persistent object's name (gameController finds it by this name), the
	/// screenshot path pieces and its logs.
	/// </summary>
	public const string PARAMETER30 = "PreDataController";
	public const string PARAMETER3_1 = "/screenshot_";
	public const string PARAMETER31 = ".png";
	public const string PARAMETER32 = "Available car types, quick play: ";
	public const string PARAMETER34 = "Level cars, quick play: ";
	public const string PARAMETER35 = ", count: ";
	public const string PARAMETER36 = "Selecting level";
	public const string PARAMETER37 = "Level found";
	public const string PARAMETER38 = "Quick play: ";
	public const string PARAMETER39 = "Level selected";
	public const string PARAMETER40 = "The selected level has no filename";
}
