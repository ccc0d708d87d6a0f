// Stand-in for the game's own name holder WhiteLabelBannerWord (its text was not shipped).

/// <summary>
/// Names that scripts look components up by.
/// </summary>
public static class WhiteLabelBannerWord
{
	/// <summary>
	/// The component the video options window closes (VideoOptionsGUI's own name).
	/// </summary>
	public const string GET_COMPONENT_WORD = "VideoOptionsGUI";
}
