// Stand-in for the game's own text holder GameTextWords (its text was not shipped): the video options window's texts.

/// <summary>
/// Texts drawn by the video options window (VideoOptionsGUI).
/// </summary>
public static class GameTextWords
{
	public const string VIDEO_OPTIONS = "Video Options";
	public const string CURRENT_RESOLUTION = "Current Resolution:";
	public const string NEW_RESOLUTION = "New Resolution:";
	public const string CANNOT_DO_FULLSCREEN = "Cannot do full screen";
	public const string FULL_SCREEN = "Full Screen";
	public const string QUALITY_SETTING = "Quality Setting:";
	public const string SET_RESOLUTION = "Set Resolution";
	public const string CLOSE = "Close";
}
