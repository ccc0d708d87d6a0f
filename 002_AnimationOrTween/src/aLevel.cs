using UnityEngine;
using System.Collections;

/// <summary>
/// A plain settings holder, not a component.
/// </summary>
public class aLevel  {
	
	public string htmlPath;
	public string levelName = "NO_NAME";
	public string mapName;
	
	public int isAdd_ = 1;
	public int guidePriority= 2;
	public int maxEnemy = 5;
	public int maxAssist = 40;
	public int starLimit = -1;
	public int starStart= 1;
	
	/// <summary>
	/// Starts null, so readers must check it before use.
	/// </summary>
	public System.Collections.ArrayList playerClassList ;
	
	public string addMap;
	
	public bool isCheck = false;
	
	public bool isAirCraftMap_ = false;
	
	public int requiredSeason_ = 0;
	
	public int islimitTime ;
	
	public float spawnPointDistanceOverride ;
	
	// The level catalogue's entry: levelLoader fills these from the level XML and levelManager
	// copies them on selectLevel. The name, map and class list are the ones above.
	public int matchingID = -1;
	public string graphicName;
	public int totalLaps = 2;
	public int difficulty = 1;
	public int mouseDifficulty = 5;
	public int unlockTime;
	public bool hasUnlock;
	public bool isQuickPlay;
	public int Place;
	public int playerLevel;
	public float prizeMoney;
	
	public string label {
		get { return levelName; }
		set { levelName = value; }
	}
	
	public string filename {
		get { return mapName; }
		set { mapName = value; }
	}
	
	public System.Collections.ArrayList availableCars {
		get { return playerClassList; }
		set { playerClassList = value; }
	}
}
