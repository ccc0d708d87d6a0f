// Stand-in for the game's own style holder GUIManager (its code was not shipped): the two styles the results
// screen draws its player values with.
using UnityEngine;

/// <summary>
/// GUI styles shared by the game's screens, made once from the current skin.
/// </summary>
public static class GUIManager
{
	private static GUIStyle playerStyle;
	private static GUIStyle playerLabelStyle;

	/// <summary>
	/// Large label for the player's rank title, level and cash.
	/// </summary>
	public static GUIStyle GetPlayerStyle()
	{
		if(playerStyle == null)
		{
			playerStyle = new GUIStyle(GUI.skin.label);
			playerStyle.fontSize = 40;
		}
		return playerStyle;
	}

	/// <summary>
	/// Label for the player's lap time and the unlock messages.
	/// </summary>
	public static GUIStyle GetPlayerLabelStyle()
	{
		if(playerLabelStyle == null)
		{
			playerLabelStyle = new GUIStyle(GUI.skin.label);
			playerLabelStyle.fontSize = 30;
		}
		return playerLabelStyle;
	}
}
