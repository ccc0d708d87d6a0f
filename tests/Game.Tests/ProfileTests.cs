// The player profile (UserManager), the level catalogue (levelLoader, level_menu_item, aLevel, levelManager) and
// the career / quick-race track picker (career_race_menu), played in the picker scenes.
using UnityEngine;
using Xunit;

/// <summary>
/// Play.Scene gives every test a fresh engine and a fresh prefs file. Only NextRun reuses the prefs
/// file, which stands for starting the game again with its saved progress.
/// </summary>
public class ProfileTests
{
	const KeyCode Submit = KeyCode.Return, Back = KeyCode.Escape;

	/// <summary>Plays a picker scene until its input opens (3 s).</summary>
	static career_race_menu Picker(string scene)
	{
		Play.Scene(scene);
		// 3.1 seconds puts the picker just past the three seconds before its input opens.
		Engine.Run(3.1f);
		return Play.Find<career_race_menu>();
	}

	/// <summary>The next run of the game: the same saved prefs, all else new.</summary>
	static void NextRun(string scene)
	{
		// Passing the current PrefsPath keeps what the last run saved, while the engine and scenes
		// start anew.
		Play.Scene(scene, Engine.PrefsPath);
		Engine.Run(3.1f);
	}

	static level_menu_item Item(int i)
	{
		// The picker builds its items as children of "LevelItems" in list order, so index 0 is the
		// first track.
		return GameObject.Find("LevelItems").transform.GetChild(i).GetComponent<level_menu_item>();
	}

	/// <summary>A key pressed and let go (cInput reads the frame it comes up).</summary>
	static void Key(KeyCode key)
	{
		Engine.PressKey(key);
		// The run covers two frames at 60 fps, so the frame where the key comes up is played.
		Engine.Run(2f / 60f);
	}

	/// <summary>One step of the steering axis, then the picker's half-second lock.</summary>
	static void Steer(float v)
	{
		Engine.SetAxis("CarSteer", v);
		Engine.RunFrame();
		Engine.SetAxis("CarSteer", 0f);
		// The axis is set for a single frame and then reset, so one call moves the picker one
		// item. The 0.6 s wait outlasts the half-second lock before the next step.
		Engine.Run(0.6f);
	}

	[Fact]
	public void NewProfileHasItsDefaultsAndTheNextRunSeesItsProgress()
	{
		Picker("obnotro_level_select");
		UserManager user = Play.Find<UserManager>();
		Assert.Equal(new object[] { 1, 2, 3 }, user.unlockedCars.ToArray());
		Assert.Equal(new object[] { 0, 1 }, user.unlockedTracks.ToArray());
		Assert.Equal(1, user.playerLevel);
		Assert.Equal(0, user.GetProgress());
		// The "(Clone)" name shows which prefab the item was made from: the locked one for track
		// 2.
		Assert.Equal("track_locked(Clone)", Item(2).name);

		user.addXP(4f);
		user.levelUp();
		user.SetUnlockTrack(2);
		Assert.True(user.unlockTrack());
		user.SetUnlockCar(5);
		Assert.True(user.unlockCar());

		// The new run reads back the XP, level and unlocks that these calls saved to the prefs
		// file.
		NextRun("obnotro_level_select");
		user = Play.Find<UserManager>();
		Assert.Equal(0.4f, user.currentXP, 4);
		Assert.Equal(2, user.playerLevel);
		Assert.Equal(6, user.unlockLevelNum);
		Assert.Equal(19, user.GetProgress());
		Assert.Contains(5, user.unlockedCars.ToArray());
		Assert.Equal("level_unlocked(Clone)", Item(2).name);

		// Another slot's load reads its lists anew, keeping nothing of the slot loaded before.
		object[] tracks = user.unlockedTracks.ToArray();
		user.saveUserData(2);
		user.setSlot(2);
		user.loadUserData(2);
		// Saving slot 2 and loading it again gives the same track list, so a load replaces the
		// held lists and does not add to them.
		Assert.Equal(tracks, user.unlockedTracks.ToArray());
	}

	[Fact]
	public void XpProgressPlacesAndUnlocksFollowTheirRules()
	{
		Picker("obnotro_main_level_select");
		UserManager user = Play.Find<UserManager>();
		user.addXP(2f);
		// addXP changes only progressLevelNew. progressLevel catches up only when updateXP is
		// called.
		Assert.Equal(0.7f, user.progressLevelNew, 4);
		Assert.Equal(0f, user.progressLevel);
		user.updateXP();
		Assert.Equal(0.7f, user.progressLevel, 4);
		user.playerLevel = 11;
		Assert.Equal(100, user.GetProgress());

		// A track with no recorded place reads -1.
		Assert.Equal(-1, user.getTopCareerRacePos(0));
		user.checkTopCareerRacePos(4);
		user.checkTopCareerRacePos(2);
		user.checkTopCareerRacePos(3);
		// Of the places 4, 2 and 3, the lowest, 2, is kept, whatever order they come in.
		Assert.Equal(2, user.getTopCareerRacePos(0));
		user.clearPositions();
		Assert.Equal(-1, user.getTopCareerRacePos(0));

		user.SetUnlockCar(2);
		// Car 2 is already unlocked for a new profile, so unlockCar returns false.
		Assert.False(user.unlockCar());
		user.unlockedCars.Add(3);
		user.saveData();
		// After a duplicate 3 is added, saveData leaves one 3 in the list.
		Assert.Equal(new object[] { 1, 2, 3 }, user.unlockedCars.ToArray());
		Assert.False(user.isTrackUnlocked(2));
	}

	[Fact]
	public void LevelListsAreReadIntoItemsAndLevels()
	{
		Picker("obnotro_main_level_select");
		Assert.Equal(3, GameObject.Find("LevelItems").transform.childCount);
		Assert.Equal("level_unlocked(Clone)", Item(0).name);
		Assert.Equal("level_locked(Clone)", Item(1).name);
		// A track with no best lap shows "--:--:--" in its label.
		Assert.Equal("Quarry Run\nEasy  Laps: 2  Best: --:--:--", Item(0).tex_Label.text);
		Assert.Equal("track2", Item(1).tex_Graphic.spriteName);
		Assert.Equal(2, Item(1).level);

		levelManager levels = Play.Find<levelManager>();
		Assert.Equal("PreDataController", levels.name);
		Assert.Equal("race_track2", levels.getFilename(2));
		Assert.Equal("Mud Flats", levels.label);
		Assert.Equal(3, levels.totalLaps);
		// The object arrays compare boxed values, so the career list must give short car types,
		// while the quick-race list below gives ints.
		Assert.Equal(new object[] { (short)2, (short)3, (short)4 }, levels.GetAvailableCarTypes().ToArray());
		levels.selectLevel(3);
		Assert.True(levels.hasUnlock);
		Assert.Equal(95, levels.unlockTime);
		// selectLevel fills the level's unlock and prize fields.
		Assert.Equal(2000f, levels.prizeMoney);

		Picker("obnotro_level_select");
		levels = Play.Find<levelManager>();
		levels.selectLevel(3);
		Assert.True(levels.isQuickRace);
		// The same level number in the quick-race list gives a negative prize and different car
		// types.
		Assert.Equal(-250f, levels.prizeMoney);
		Assert.Equal(new object[] { 1, 2, 3 }, levels.GetAvailableCarTypes().ToArray());
	}

	[Fact]
	public void BestLapAndPlaceOfThePickedTrackShowOnItsItem()
	{
		Picker("obnotro_level_select");
		Steer(1f);
		Key(Submit);
		levelManager levels = Play.Find<levelManager>();
		UserManager user = Play.Find<UserManager>();
		// The race's result for the picked track.
		levels.SetBestLapTime(83456);
		user.checkTopQuickRacePos(2);

		Engine.LoadScene("obnotro_level_select");
		Engine.Run(0.2f);
		Assert.Equal(83456, levels.GetBestLapTime());
		Assert.EndsWith("Best: 01:23:45", Item(1).tex_Label.text);
		Assert.True(Item(1).tex_Place.enabled);
		Assert.Equal("2nd", Item(1).tex_Place.spriteName);
		// Only the track with a saved place enables its place sprite.
		Assert.False(Item(0).tex_Place.enabled);
	}

	[Fact]
	public void PickerSteersToATrackAndHandsAnOpenOneOnToCarSelect()
	{
		career_race_menu picker = Picker("obnotro_main_level_select");
		UserManager user = Play.Find<UserManager>();
		Assert.Equal("One more track to go!3 / 0", picker.trackLabel.text);
		Steer(1f);
		Engine.Run(1.5f);
		// After one step right and time to settle, the strip content sits at x -200.
		Assert.Equal(-200f, picker.content.position.x, 0);

		// Track 2 is locked for a new profile: nothing is handed on.
		Key(Submit);
		Engine.Run(2.5f);
		Assert.Equal("obnotro_main_level_select", Application.loadedLevelName);
		Assert.Equal(1, user.currentLevelNumber);

		// Track 1 is open, so Submit hands it on to the user, to the menu manager and to the level
		// manager. The car-select scene loads about two seconds later.
		Steer(-1f);
		Key(Submit);
		Assert.Equal(1, user.selectedLevel);
		Assert.Equal(1, picker.menuMan.selectedLevel);
		Assert.Equal(4, user.unlockCarNum);
		Assert.Equal("race_track1", Play.Find<levelManager>().level_filename);
		Engine.Run(2.1f);
		Assert.Equal("braremex_carselectScene", Application.loadedLevelName);
	}

	[Fact]
	public void PickedTrackReachesTheRaceLoad()
	{
		Picker("obnotro_level_select");
		Steer(1f);
		Key(Submit);
		Engine.Run(2.1f);
		Assert.Equal("braremex_carselectScene", Application.loadedLevelName);
		// loadRace, run from car select, loads the file the picker stored, race_track2 for the
		// second track.
		Play.Find<MainMenuManager>().loadRace();
		Engine.Run(3f);
		Assert.Equal("race_track2", Application.loadedLevelName);
	}

	[Fact]
	public void PickerWrapsAroundIgnoresEarlyInputAndGoesBack()
	{
		Play.Scene("obnotro_level_select");
		// The input lock runs three seconds, and this first step comes at 1.5 s.
		Engine.Run(1.5f);
		Steer(1f);
		Engine.Run(1.5f);
		Steer(-1f);
		Key(Submit);
		Assert.Equal(2, Play.Find<UserManager>().levelNumber);
		// Back returns to the main menu after the two-second load.
		Key(Back);
		Engine.Run(2.1f);
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	[Fact]
	public void F1SavesNumberedBlankScreenshotsOfTheScreensSize()
	{
		Picker("obnotro_level_select");
		Key(KeyCode.F1);
		// Each F1 press writes the next numbered file under Application.dataPath. The loop reads
		// back both files and deletes them.
		Key(KeyCode.F1);
		foreach (int n in new[] { 1, 2 })
		{
			string shot = Application.dataPath + "/screenshot_" + n + ".png";
			byte[] png = System.IO.File.ReadAllBytes(shot);
			System.IO.File.Delete(shot);
			// In the PNG format, bytes 16 to 23 are the header's width and height, each a
			// big-endian 32-bit number.
			Assert.Equal(new byte[] { 0, 0, 5, 0, 0, 0, 3, 32 }, png[16..24]);
		}
	}

	[Fact]
	public void FullCareerProgressLoadsTheEndScreenOnce()
	{
		Picker("obnotro_main_level_select");
		UserManager user = Play.Find<UserManager>();
		user.playerLevel = 11;
		user.addXP(1f);
		Engine.LoadScene("obnotro_main_level_select");
		Engine.Run(0.2f);
		// A full career, once the picker reloads, sends the player straight to "EndRecord".
		Assert.Equal("EndRecord", Application.loadedLevelName);

		NextRun("obnotro_main_level_select");
		Assert.True(Play.Find<UserManager>().endRecordShown);
		// The next run finds endRecordShown saved and stays in the picker, so the end screen shows
		// only once.
		Assert.Equal("obnotro_main_level_select", Application.loadedLevelName);
	}
}
