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
	/// Difficulty names 0-6 of a level menu item. PARAMETER_ZERO is also the one-character pad of the
	/// item's time text, so it is "0".
	/// </summary>
	public const string PARAMETER_NOVICE = "Novice";
	public const string PARAMETER_EASY = "Easy";
	public const string PARAMETER_MEDIUM = "Medium";
	public const string PARAMETER_HARD = "Hard";
	public const string PARAMETER_EXPERT = "Expert";
	public const string PARAMETER_INSANE = "Insane";
	public const string PARAMETER_ZERO = "0";

	/// <summary>
	/// Pieces of a level menu item's label: name, difficulty, laps and best time.
	/// </summary>
	public const string PARAMETER_NEWLINE = "\n";
	public const string PARAMETER_LAPS_TEXT = "  Laps: ";
	public const string PARAMETER_BEST_TEXT = "  Best: ";
	public const string PARAMETER_COLON = ":";
	public const string PARAMETER_NOTIME = "--:--:--";

	/// <summary>
	/// Medal sprite names for places 1-3, and the item's place logs.
	/// </summary>
	public const string PARAMETER_1ST = "1st";
	public const string PARAMETER_2ND = "2nd";
	public const string PARAMETER_3RD = "3rd";
	public const string PARAMETER_NOPLACESPRITE = "No place sprite on this level item";
	public const string PARAMETER_PLACE = "Place: ";

	/// <summary>
	/// Tag names of the level XML files (Resources/career_levels.xml, quickrace_levels.xml).
	/// </summary>
	public const string PARAMETER_LEVEL_LIST = "level_list";
	public const string PARAMETER_LEVEL = "level";
	public const string PARAMETER_LABEL = "label";
	public const string PARAMETER_FILENAME = "filename";
	public const string PARAMETER_GRAPHIC = "graphic";
	public const string PARAMETER_DIFFICULTY = "difficulty";
	public const string PARAMETER_LAPS = "laps";
	public const string PARAMETER_MOUSEDIFFICULTY = "mousedifficulty";
	public const string PARAMETER_CARS = "cars";
	public const string PARAMETER_CAR = "car";
	public const string PARAMETER_STARTINGTIMER = "startingtimer";
	public const string PARAMETER_UNLOCKTIME = "unlocktime";
	public const string PARAMETER_ENTRYFEE = "entryfee";
	public const string PARAMETER_PRIZEMONEY = "prizemoney";
	public const string PARAMETER_PLACE_TAG = "place";
	public const string PARAMETER_PLAYERLEVEL = "playerlevel";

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
	public const string PARAMETER_PREDATACONTROLLER = "PreDataController";
	public const string PARAMETER_SCREENSHOT = "/screenshot_";
	public const string PARAMETER_PNG = ".png";
	public const string PARAMETER_AVAILABLECARTYPES = "Available car types, quick play: ";
	public const string PARAMETER_LEVELCARS = "Level cars, quick play: ";
	public const string PARAMETER_COUNT = ", count: ";
	public const string PARAMETER_SELECTINGLEVEL = "Selecting level";
	public const string PARAMETER_LEVELFOUND = "Level found";
	public const string PARAMETER_QUICKPLAY = "Quick play: ";
	public const string PARAMETER_LEVELSELECTED = "Level selected";
	public const string PARAMETER_NOFILENAME = "The selected level has no filename";
}
