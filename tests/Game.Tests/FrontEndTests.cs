// The front end: the main menu (MainMenuManager, megaMudMenu, button_teller, popupController), its options, the
// loading screen and fade, the credits, the instruction chain, the immediate-mode menus and the input bindings.
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

public class FrontEndTests
{
	static MainMenuManager Menu()
	{
		Play.Scene("mainMenu");
		Engine.Run(1.5f);
		return (MainMenuManager)Object.FindObjectOfType(typeof(MainMenuManager));
	}

	/// <summary>Moves to the item (Next n times) and selects it.</summary>
	static void Choose(int next)
	{
		for (int i = 0; i < next; i++)
			Play.Press("MenuNext");
		Engine.Run(1f);
		Play.Press("MenuSelect");
		Engine.Run(0.1f);
	}

	static List<string> Labels() { return UILabel.VisibleTexts(); }

	static void Click(float x, float y)
	{
		Engine.Click(x, y);
		Engine.RunFrame();
	}

	// 1. Main menu

	[Fact]
	public void StartSetsUpManagersMusicAndTheItemStrip()
	{
		MainMenuManager menu = Menu();
		Engine.Run(1f);
		Assert.NotNull(GameObject.Find("PreDataController").GetComponent<levelManager>());
		Assert.Same(menu.userManager, Object.FindObjectOfType(typeof(UserManager)));
		Assert.True(((MusicPlayer)Object.FindObjectOfType(typeof(MusicPlayer))).menuMusic.audio.isPlaying);
		Assert.Equal(new[] { "[ MAIN_MENU_PLAY ]", "MAIN_MENU_PLAY", "MAIN_MENU_QUICK_RACE", "MAIN_MENU_INSTRUCTIONS",
			"RACE_MENU_OPTIONS", "MAIN_MENU_CREDITS", "MAIN_MENU_EXIT" }, Labels());
		// Back in the menu the persistent managers are found, not made again.
		Engine.LoadScene("mainMenu");
		Engine.Run(0.1f);
		Assert.Single(Object.FindObjectsOfType(typeof(levelManager)));
	}

	[Fact]
	public void NextAndPreviousWrapAndTheStripScrollsToTheItem()
	{
		Menu();
		Transform strip = GameObject.Find("MenuStrip").transform;
		Engine.PressKey(KeyCode.RightArrow);   // the menu's keys have blank hidden names: no key moves it
		Engine.Run(1f);
		Assert.Equal("[ MAIN_MENU_PLAY ]", Labels()[0]);
		Play.Press("MenuPrevious");
		Engine.Run(1f);
		Assert.Equal("[ MAIN_MENU_EXIT ]", Labels()[0]);
		float exitX = strip.localPosition.x;
		Play.Press("MenuNext");
		Engine.Run(1f);
		Assert.Equal("[ MAIN_MENU_PLAY ]", Labels()[0]);
		Assert.True(strip.localPosition.x > exitX);
	}

	[Fact]
	public void ExitAsksQuitGameNoClosesYesQuits()
	{
		Menu();
		Choose(5);
		Assert.Contains("Quit Game?", Labels());
		Engine.Run(0.3f);	// the popup's buttons take presses a quarter second after they show
		Play.Press("PopupNo");
		Assert.DoesNotContain("Quit Game?", Labels());
		Assert.False(Engine.QuitRequested);
		Play.Press("MenuSelect");
		Engine.Run(0.3f);
		Play.Press("PopupYes");
		Assert.True(Engine.QuitRequested);
	}

	[Fact]
	public void ButtonTellerPassesOnlyThePress()
	{
		Menu();
		button_teller teller = GameObject.Find("MenuNext").GetComponent<button_teller>();
		teller.OnPress(false);
		Engine.Run(1f);
		Assert.Equal("[ MAIN_MENU_PLAY ]", Labels()[0]);
		teller.OnPress(true);
		Engine.Run(1f);
		Assert.Equal("[ MAIN_MENU_QUICK_RACE ]", Labels()[0]);

		// After doDelay a press waits a quarter second.
		teller.doDelay();
		teller.OnPress(true);
		Engine.Run(1f);
		Assert.Equal("[ MAIN_MENU_QUICK_RACE ]", Labels()[0]);
	}

	[Fact]
	public void CareerAndQuickRaceLoadTheirLevelSelects()
	{
		Menu();
		Choose(0);
		Assert.Equal("obnotro_main_level_select", Application.loadedLevelName);
		Menu();
		Choose(1);
		Assert.Equal("obnotro_level_select", Application.loadedLevelName);
	}

	// 2. Options

	[Fact]
	public void ControlOptionsSaveMouseSteeringAndSensitivity()
	{
		Menu();
		Choose(3);   // options
		Choose(0);   // controls
		Choose(1);   // mouse
		Choose(1);   // mouse off
		Assert.Equal(0, PlayerPrefs.GetInt("MOUSE_STEER_ON", -1));
		Choose(2);   // sensitivity
		Choose(3);   // 130
		Assert.Equal(130f, PlayerPrefs.GetFloat("STEER_SENSITIVITY"));
		Assert.Equal("[ MAIN_MENU_KEYS ]", Labels()[0]);
	}

	[Fact]
	public void SensitivityChosenInARaceIsHandedToThePlayersCarAndBackLeavesTheRace()
	{
		Play.Scene("race_track1");
		Engine.Run(2f);
		Play.Press("PauseButton");
		Engine.Run(0.3f);	// the strip's buttons take presses a quarter second after they show
		Choose(2);   // options
		Choose(0);   // controls
		Choose(2);   // sensitivity
		Choose(3);   // 130
		Assert.Equal(130f, PlayerPrefs.GetFloat("STEER_SENSITIVITY"));
		object car = Field(Object.FindObjectOfType(typeof(gameController)), "mainCarOne");
		Assert.Equal(130f, (float)Field(car, "steerSensitivity"));

		// Back on the options page leaves the paused race, and the main menu runs at normal time.
		Play.Press("MenuBack");
		Play.Press("MenuBack");
		Engine.Run(0.1f);
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Engine.Run(0.3f);
		Choose(4);   // credits
		Assert.Contains("LOADING", Labels());
		Engine.Run(2.5f);
		Assert.Equal("credits_scene", Application.loadedLevelName);
	}

	static object Field(object o, string name)
	{
		return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	[Fact]
	public void DetailOptionsSetQualityAndSaveTheLevel()
	{
		Menu();
		Choose(3);   // options
		Choose(4);   // racing settings: detail
		Choose(3);   // low
		Assert.Equal(QualityLevel.Fastest, QualitySettings.currentLevel);
		Assert.Equal(3, PlayerPrefs.GetInt("graphicsQualityDetail"));
	}

	[Fact]
	public void AudioOptionsSaveVolumesAndApplyThem()
	{
		Play.Scene("mainMenu");
		PlayerPrefs.SetFloat("SFXVol", 0.5f);
		Engine.Run(2.5f);
		Assert.Equal(0.5f, AudioListener.volume);   // the saved volume, applied at start
		MusicPlayer player = (MusicPlayer)Object.FindObjectOfType(typeof(MusicPlayer));
		// Sound turned up goes on with what plays: the menu track is not started again.
		float at = player.menuMusic.audio.time;
		SoundManager.instance.SetSFXVOL(1f);
		Assert.Equal(at, player.menuMusic.audio.time);
		Choose(3);   // options
		Choose(3);   // audio
		Choose(0);   // music
		Choose(1);   // off
		Assert.Equal(0f, PlayerPrefs.GetFloat("MusicVol"));
		Assert.Equal(0f, player.menuMusic.audio.volume);
		Assert.Equal("[ Audio - Music ]", Labels()[0]);
		Choose(1);   // media player
		Choose(1);   // shuffle off
		Assert.False(player.shuffle);
	}

	[Fact]
	public void ResolutionWindowOpensOnlyBehindTheBuyStateGate()
	{
		MainMenuManager menu = Menu();
		Choose(3);   // options
		Choose(2);   // resolution window
		Assert.True(menu.videoOpts.enabled);
		Assert.True(menu.videoOpts.menuActive);
		// Nothing in the code closes the buy state, so the window stays undrawn and the size as it was.
		Assert.DoesNotContain("Video Options", Engine.GuiDrawn);
		Click(840, 553);
		Assert.Equal(1280, Screen.width);
		// The list box with no contents draws its frame and gives the size back.
		Vector2 size = new Vector2(800f, 600f);
		Assert.Equal(size, ListControls.ResListbox(new Rect(0f, 0f, 200f, 300f), null, new GUISkin[] { new GUISkin(), new GUISkin(), new GUISkin() }, size, null));
	}

	// 3. Loading screen and fade

	[Fact]
	public void LoadLevelShowsATipHidesTheMenuThenLoads()
	{
		MainMenuManager menu = Menu();
		menu.a_loader.LoadLevel("credits_scene", 2);
		Engine.RunFrame();
		Assert.StartsWith("Tip: ", Labels().Find(t => t.StartsWith("Tip")));
		Assert.DoesNotContain("MAIN_MENU_PLAY", Labels());
		Engine.Run(1.9f);
		Assert.Contains("LOADING", Labels());   // past the menu manager's own two seconds, until the load
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("credits_scene", Application.loadedLevelName);
	}

	[Fact]
	public void CameraFadeFadesOutAndIn()
	{
		Menu();
		CameraFade fade = Camera.main.GetComponent<CameraFade>();
		fade.fadeOut();
		Engine.Run(0.5f);
		float half = ((Color)Field(fade, "screenOverlayColor")).a;
		Assert.InRange(half, 0.4f, 0.6f);
		Engine.Run(0.6f);
		Assert.Equal(1f, ((Color)Field(fade, "screenOverlayColor")).a, 3);
		fade.fadeIn();
		Engine.Run(1.1f);
		Assert.Equal(0f, ((Color)Field(fade, "screenOverlayColor")).a, 3);
		// Turned off in the middle of a fade, the overlay stays clear.
		fade.fadeOut();
		Engine.Run(0.5f);
		fade.fadeOff();
		Engine.Run(0.5f);
		Assert.Equal(0f, ((Color)Field(fade, "screenOverlayColor")).a, 3);
	}

	// 4. Credits

	[Fact]
	public void CreditsFromTheMenuRunUntilSubmit()
	{
		Menu();
		Choose(4);
		Engine.Run(2f);
		Assert.Equal("credits_scene", Application.loadedLevelName);
		Engine.Run(1f);
		Engine.PressKey(KeyCode.Return);
		Engine.Run(0.1f);
		Assert.Equal("credits_scene", Application.loadedLevelName);   // input waits two seconds
		Engine.Run(1f);
		Transform text = GameObject.Find("CreditsText").transform;
		Assert.True(text.localPosition.y > -400f);
		Assert.Equal(text.position.y + 120f, GameObject.Find("Logo").transform.position.y, 3);
		Assert.NotEmpty(GameObject.FindObjectsOfType(typeof(Scenes.FrontEndTimedDestroy)));
		Engine.PressKey(KeyCode.Escape);
		Engine.Run(0.1f);
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}

	// 5. Instructions

	[Fact]
	public void InstructionScenesFollowInOrderBackToTheMenu()
	{
		Menu();
		Choose(2);
		Engine.Run(2f);
		Assert.Equal("obnotro_level1Instructions", Application.loadedLevelName);
		foreach (string next in new[] { "obnotro_level2Instructions", "obnotro_level_Tutorial_menu", "mainMenu" })
		{
			Engine.Run(1f);
			Play.Press("Continue");
			Engine.Run(2f);
			Assert.Equal(next, Application.loadedLevelName);
		}
	}

	[Fact]
	public void CareerIntroInstructionsLeadToTheRace()
	{
		Play.Scene("obnotro_level2Instructions_intro");
		Engine.Run(2.5f);
		Play.Press("Continue");
		Engine.Run(2.5f);
		Assert.Equal("obnotro_level_selectIntro", Application.loadedLevelName);
		new GameObject(Helper.PARAMETER_LEVELITEMS);   // the levels as the track picker has them
		((levelManager)Object.FindObjectOfType(typeof(levelManager))).parseLevels(false);
		((UserManager)Object.FindObjectOfType(typeof(UserManager))).SetLevel(1);
		Play.Press("Continue");
		Engine.Run(2.5f);
		Assert.Equal("race_track1", Application.loadedLevelName);
	}

	// 6. Immediate-mode title and pause menus

	[Fact]
	public void TitleMenuButtonsWorkByClick()
	{
		Play.Scene("MainMenuGUI");
		cInput.ShowMenu(false);
		Engine.RunFrame();
		Click(640, 550);   // controls: the key menu
		Assert.True(cInput.menuShown);
		Click(640, 620);   // video options: the title menu gives way to the window, which stays behind the buy state
		Engine.RunFrame();
		Assert.True(Object.FindObjectOfType(typeof(VideoOptionsGUI)) is VideoOptionsGUI { enabled: true, menuActive: true, showScreenResMenu: true });
		Assert.DoesNotContain("MAIN_MENU_EXIT", Engine.GuiDrawn);
		Play.Scene("MainMenuGUI");
		Engine.RunFrame();
		Click(640, 690);
		Assert.True(Engine.QuitRequested);
		Play.Scene("MainMenuGUI");
		Engine.RunFrame();
		Click(640, 480);
		Engine.RunFrame();
		Assert.Equal("obnotro_main_level_select", Application.loadedLevelName);
	}

	[Fact]
	public void ControlsPanelBackReturnsToThePauseMenu()
	{
		Play.Scene("PauseMenuGUI");
		Engine.RunFrame();
		Click(640, 480);   // controls
		Engine.RunFrame();
		Assert.Contains("SPACE to Boost", Engine.GuiDrawn);
		Assert.DoesNotContain("MAIN_MENU_CTRLS", Engine.GuiDrawn);
		Click(640, 365);   // back
		Engine.RunFrame();
		Assert.Equal(new[] { "MAIN_MENU_CTRLS" }, Engine.GuiDrawn);
	}

	// 7. Input bindings

	[Fact]
	public void SetupControlsBindsTheActionsTheMenusRead()
	{
		Play.Scene("credits_scene");
		Engine.RunFrame();
		Engine.HoldKey(KeyCode.LeftArrow);
		Assert.Equal(-1f, cInput.GetAxis("CarSteer"));
		Engine.PressKey(KeyCode.Space);
		Assert.True(cInput.GetButtonDown("BoostCar"));
		Assert.False(cInput.GetButtonDown("JumpCar"));
		Engine.Click(10, 10);
		Engine.RunFrame();
		Assert.True(cInput.GetKeyUp("Mouse 0"));
		Assert.False(cInput.GetKeyDown(""));   // megaMudMenu's keys: blank hidden names bind nothing
		Engine.HoldKey(KeyCode.D);
		Assert.Equal(1f, cInput.GetAxis("Horizontal"));
		Engine.HoldKey(KeyCode.W);
		Assert.Equal(1f, cInput.GetAxis("Vertical"));
	}

	[Fact]
	public void KeyMenuRebindsSubmitForTheNextScenes()
	{
		Menu();
		Choose(3);   // options
		Choose(0);   // controls
		Choose(0);   // keys
		List<string> drawn = new List<string>(Engine.GuiDrawn);
		int first = drawn.IndexOf("Up: W");
		Click(100, 50 + 24 * (drawn.IndexOf("Submit: Return / JoystickButton0") - first));
		Engine.PressKey(KeyCode.Space);
		Engine.RunFrame();
		Click(100, 50 + 24 * (drawn.IndexOf("Close") - first));
		Engine.RunFrame();
		Assert.DoesNotContain("Close", Engine.GuiDrawn);
		// The track picker's own bindings keep the player's key: Space picks the track.
		Engine.LoadScene("obnotro_main_level_select");
		Engine.Run(1.5f);
		Engine.PressKey(KeyCode.Space);
		Engine.Run(2.5f);
		Assert.Equal("braremex_carselectScene", Application.loadedLevelName);
	}
}
