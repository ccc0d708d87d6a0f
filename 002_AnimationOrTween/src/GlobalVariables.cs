// Stand-in for the game's own constant holder GlobalVariables (its text was not shipped): the scenes the
// results screen goes on to.

/// <summary>
/// Scene names shared by the game's scripts.
/// </summary>
public static class GlobalVariables
{
	/// <summary>
	/// After a boss-mode race. The game has no multiplayer scene, so the results go back to the main menu.
	/// </summary>
	public const string multiplayer_scene = "mainMenu";

	/// <summary>
	/// After the results, XP and unlock screens: the career track picker, where the new unlocks show.
	/// </summary>
	public const string level_select_scene = "obnotro_main_level_select";
}
