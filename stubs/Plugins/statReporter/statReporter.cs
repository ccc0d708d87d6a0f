// Stand-in for the stats-server client (statReporter), which is not rebuilt: it keeps what it is
// told instead of sending it, and answers the player's name from the local profile.
using System.Collections.Generic;
using UnityEngine;

public static class statReporter {

	public static readonly List<int> carsSelected = new List<int>();
	public static readonly List<int> tracksSelected = new List<int>();

	public static void stat_carSelect(int car) {
		carsSelected.Add(car);
	}

	public static void stat_trackSelect(int track) {
		tracksSelected.Add(track);
	}

	// The live UserManager's name; else the name saved for its default slot (1); else UserManager's
	// default name.
	public static string server_getPlayerName() {
		UserManager user = Object.FindObjectOfType(typeof(UserManager)) as UserManager;
		if (user != null) return user.userName;
		if (PlayerPrefs.HasKey("_UserName_1")) return PlayerPrefs.GetString("_UserName_1");
		return "Racer";
	}
}
