// The profile part: the level XML files of Resources/ as text assets, the level menu item prefabs (the level
// loader's, on the menu manager's persistent level manager), the career and quick-race track pickers
// ("obnotro_main_level_select", "obnotro_level_select") and the end screen of a full career ("EndRecord").
using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

public static partial class Scenes
{
	static partial void RegisterProfile()
	{
		// The level lists that levelLoader reads (its rawTXT and rawTXTQuick).
		Engine.RegisterResource("career_levels", () => new TextAsset(File.ReadAllText(DataFile("career_levels.xml"))));
		Engine.RegisterResource("quickrace_levels", () => new TextAsset(File.ReadAllText(DataFile("quickrace_levels.xml"))));

		// The level menu items: open, locked in the career list, locked in the quick-race list.
		Engine.RegisterResource("LevelItemUnlocked", () => LevelMenuItem("level_unlocked", false));
		Engine.RegisterResource("LevelItemLocked", () => LevelMenuItem("level_locked", true));
		Engine.RegisterResource("TrackItemLocked", () => LevelMenuItem("track_locked", true));

		// The picker's effects: a step through the tracks, a pick or back, and the box it makes once a scene.
		Engine.RegisterResource("MenuStepSound", () => Sound("MenuStepSound", Clip("MenuStepSound", 0.2f)));
		Engine.RegisterResource("MenuSelectSound", () => Sound("MenuSelectSound", Clip("MenuSelectSound", 0.5f)));
		Engine.RegisterResource("mydBox", () => new GameObject("mydBox"));

		Engine.RegisterScene("obnotro_main_level_select", CareerLevelSelect);
		Engine.RegisterScene("obnotro_level_select", QuickRaceLevelSelect);
		Engine.RegisterScene("EndRecord", EndRecord);
	}

	/// <summary>A level menu item: its label, track picture and medal; a locked one also shows a lock and no medal.</summary>
	static GameObject LevelMenuItem(string name, bool locked)
	{
		GameObject go = new GameObject(name);
		level_menu_item item = go.AddComponent<level_menu_item>();
		// What a pick sets up to unlock: the first car and the first track beyond a new profile's.
		item.carToUnlock = 4;
		item.trackToUnlock = 2;
		item.tex_Label = Child(go, "Label").AddComponent<UILabel>();
		item.tex_Graphic = Child(go, "Graphic").AddComponent<UISprite>();
		item.tex_Place = Child(go, "Place").AddComponent<UISprite>();
		if (locked)
		{
			Child(go, "Lock").AddComponent<UISprite>().spriteName = "lock";
			item.hideLock = true;
		}
		return go;
	}

	static void CareerLevelSelect()
	{
		LevelSelect(false);
	}

	static void QuickRaceLevelSelect()
	{
		LevelSelect(true);
	}

	// The track picker: the input bindings, the menu manager (with its loading screen; levelNum 2 builds no
	// menu) that finds the persistent managers, the strip that the level items are put under (laid out in a
	// row), the progress label and career_race_menu. Started directly, the scene first gets the managers that
	// the main menu would have left, made from the same prefabs and named as the game names them.
	static void LevelSelect(bool quick)
	{
		if (GameObject.Find("UserManager") == null)
		{
			Object.Instantiate(Resources.Load("FrontEnd/RaceManagers")).name = "UserManager";
			Object.Instantiate(Resources.Load("FrontEnd/LevelManager")).name = Helper.PARAMETER_PREDATACONTROLLER;
		}
		MainCamera();
		FrontEndInput();
		GameObject trackMenu = new GameObject("TrackMenu");
		MainMenuManager menu = FrontEndManager(2, trackMenu);

		GameObject items = Child(trackMenu, "LevelItems");
		GameObject label = Child(trackMenu, "TrackLabel");

		career_race_menu picker = new GameObject("career_race_menu").AddComponent<career_race_menu>();
		picker.isQuick = quick;
		picker.menuMan = menu;
		picker.content = items.transform;
		picker.trackLabel = label.AddComponent<UILabel>();
		picker.selectSFX = (GameObject)Resources.Load("MenuStepSound");
		picker.textureObject = (GameObject)Resources.Load("MenuSelectSound");
		picker.mydBoxPref = (GameObject)Resources.Load("mydBox");

		// Lays the items out once career_race_menu has put them under the strip (before setupMenu reads them).
		items.AddComponent<UIGrid>().repositionNow = true;
	}

	// The end screen that the career picker loads once at full progress.
	static void EndRecord()
	{
		MainCamera();
	}
}
