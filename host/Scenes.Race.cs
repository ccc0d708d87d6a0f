// The race part: the race scenes (named by the level XML's filenames), the road position collider and
// the effects they spawn (the cars are the car part's prefabs), the timer demo scene "controller" and the
// results screen scene.
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public static partial class Scenes
{
	// The loop of each track (x, z), driven in this order; node 0 is the start line, the grid lies
	// behind it. Track 3 is the night race.
	static readonly float[][] RaceTracks =
	{
		new float[] { 0, 0, 0, 80, 0, 160, 40, 220, 120, 220, 160, 160, 160, 80, 160, 0, 120, -60, 40, -60 },
		new float[] { 0, 0, 0, 100, 30, 180, 100, 200, 170, 180, 200, 100, 200, 0, 170, -70, 100, -90, 30, -70 },
		new float[] { 0, 0, 0, 60, -20, 130, 20, 190, 100, 200, 160, 150, 140, 60, 180, -10, 130, -80, 50, -70 },
	};

	static partial void RegisterRace()
	{
		Engine.RegisterResource("RoadPositionCollider", RoadPositionColliderPrefab);
		Engine.RegisterResource("Race/GlassFX", () => EffectPrefab("GlassFX", false));
		Engine.RegisterResource("Race/CrashFX", () => EffectPrefab("CrashFX", false));
		Engine.RegisterResource("Race/MenuItem", MenuItemPrefab);
		Engine.RegisterResource("Race/MenuSound", () => Sound("MenuSound", Clip("menu_sound", 0.3f)));

		for (int t = 1; t <= RaceTracks.Length; t++)
		{
			int track = t;
			Engine.RegisterScene("race_track" + track, () => RaceScene(track));
		}
		Engine.RegisterScene("controller", TimerDemoScene);
		Engine.RegisterScene("resultsScreenMenuController", ResultsScene);
	}

	// ---- the race ----

	// A race scene: ground, the track's waypoints and check points, the grid, the chase camera, the
	// HUD with its pause and popup panels, the loading screen, levelSetup and the race's controller.
	static void RaceScene(int track)
	{
		RacePersistentManagers("race_track" + track);
		FrontEndInput();

		GameObject camGo = MainCamera();
		camGo.AddComponent<Skybox>();
		camGo.AddComponent<CameraFade>();
		car_cam cam = camGo.AddComponent<car_cam>();

		GameObject listener = new GameObject("AudioListener");
		listener.tag = "AudioListener";
		listener.AddComponent<AudioListener>();
		listener.AddComponent<targetFollower>();

		Ground(800f, GroundLayer);

		// The AI drives by the waypoints and the cars count their nodes and laps by the check points, so
		// both follow the track's loop.
		float[] loop = RaceTracks[track - 1];
		Vector3[] points = new Vector3[loop.Length / 2];
		for (int i = 0; i < points.Length; i++)
			points[i] = new Vector3(loop[2 * i], 3f, loop[2 * i + 1]);
		Waypoints_Controller waypoints = Waypoints("Waypoints", "Waypoints", points);
		Waypoints_Controller checkPoints = Waypoints("CheckPoints", "CheckPoints", points);

		// Six grid places behind the start line, two abreast, facing the first stretch.
		for (int i = 0; i < 6; i++)
		{
			Vector3 place = new Vector3((i % 2 == 0) ? -3f : 3f, 0.6f, -8f - 8f * (i / 2));
			new GameObject("trackSpawn" + (i + 1)).transform.position = place;
			new GameObject("tmpGridSpawn" + (i + 1)).transform.position = place;
		}

		levelSetup setup = new GameObject("LevelSetup").AddComponent<levelSetup>();
		setup.roadWidth = 10f;
		setup.isNightRace = track == 3;
		setup.aSkyMat = new Material(Shader.Find("RenderFX/Skybox")) { name = "Sky_track" + track };
		setup.doWindowBreakSound = Clip("window_break", 1f);

		GameObject controllerGo = new GameObject("_GameController");
		controllerGo.AddComponent<AudioSource>();
		gameController gc = controllerGo.AddComponent<gameController>();
		gc.numberOfPlayers = 6;
		gc.pre_snd_2 = Clip("pre_snd_2", 1f);
		gc.pre_three = Clip("pre_three", 1f);
		gc.pre_two = Clip("pre_two", 1f);
		gc.pre_one = Clip("pre_one", 1f);
		gc.pre_go = Clip("pre_go", 1f);
		gc.Waypoints = waypoints;
		gc.checkPoints = checkPoints;
		gc.mainCam = cam;
		gc.damageWindowFX = new GameObject("DamageWindowFX").AddComponent<ParticleSystem>();
		gc.fxGlass = ((GameObject)Resources.Load("Race/GlassFX")).transform;
		gc.fxCrash = ((GameObject)Resources.Load("Race/CrashFX")).transform;

		gc.theInGameUI = RaceHud(gc);
		gc.mySceneLoader = LoadingScreen("LoadingScreen", "LoadingUI", gc.theInGameUI.gameObject);
		gc.popupMsg = YesNoPopup("Yes", "No");
		RacePausePanel(gc);

		// What the race's screen would show beyond its labels (whose texts are hidden strings): the
		// player's lap and place, the nitro bar, and where the camera is.
		Watcher watch = Watch(0.5f, () =>
		{
			if (gc == null || gc.mainCar == null)
				return null;
			main_car_controller car = gc.mainCar;
			Transform cam = gc.mainCam.transform;
			return "lap " + car.getCurrentLap() + "/" + gc.numberOfLaps + ", place " + gc.getLocalPlayerRacePosition()
				+ (gc.raceIsDone ? ", race done" : "") + ", nitro " + (int)(gc.theInGameUI.nitroSlider.sliderValue * 10f) * 10 + "%"
				+ ", camera " + (cam.parent != null ? "on " + cam.parent.name : "chasing");
		});
		watch.gameObject.name = "RaceWatch";
		watch.prefix = "[race] ";
		Watch(0.5f, () => gc == null || gc.mainCar == null ? null : "player's car " + CarLook(gc.mainCar.transform));
	}

	// When the race is played on its own, the persistent managers the main menu leaves behind (made
	// from the menu manager's prefabs): the user manager and the level manager (named
	// PreDataController by its Init) with this race's level picked from the career list, as the track
	// picker picks it from the items the level loader makes.
	static void RacePersistentManagers(string scene)
	{
		if (GameObject.Find(Helper.PARAMETER_PREDATACONTROLLER) != null)
			return;
		GameObject userGo = (GameObject)Object.Instantiate(Resources.Load("FrontEnd/RaceManagers"));
		userGo.name = "UserManager";
		GameObject levelGo = (GameObject)Object.Instantiate(Resources.Load("FrontEnd/LevelManager"));
		levelManager level = levelGo.GetComponent<levelManager>();
		level.setUserManager(userGo.GetComponent<UserManager>());
		level.Init();
		userGo.transform.parent = levelGo.transform;

		// The level loader puts the career list's items under LevelItems; this race's item gives its level
		// and its index in the list.
		GameObject items = new GameObject(Helper.PARAMETER_LEVELITEMS);
		level.parseLevels(false);
		for (int i = 0; i < items.transform.childCount; i++)
		{
			level_menu_item item = items.transform.GetChild(i).GetComponent<level_menu_item>();
			if (item.filename != scene)
				continue;
			level.selectLevel(item.level);
			new GameObject("RacePicked").AddComponent<RacePicked>().index = i;
		}
		Object.DestroyImmediate(items);
	}

	/// <summary>
	/// Gives the user manager the picked level's index (UserManager.currentLevelNumber) as the track picker does, once the
	/// manager has loaded the profile (in its Start).
	/// </summary>
	public class RacePicked : MonoBehaviour
	{
		public int index;

		void Start() { ((UserManager)FindObjectOfType(typeof(UserManager))).currentLevelNumber = index; }
	}

	// The HUD: lap, position, timer, speed, gear and nitro, the wrong-way and message labels, the speed
	// needle gauge, the pause button (to the pause menu on the HUD), and the finish panel; a button that
	// cycles the camera's views.
	static inGameUI RaceHud(gameController gc)
	{
		GameObject hudGo = new GameObject("HUD");
		hudGo.AddComponent<AudioSource>();
		inGameUI hud = hudGo.AddComponent<inGameUI>();
		hud.gameRef = gc;
		hud.raceComplete_Sound = Clip("race_complete", 2f);
		hud.showResults_Sound = Clip("show_results", 1f);
		hud.resultsTexture = Placeholder("resultsTexture");

		GameObject panel = Child(hudGo, "InGamePanel");
		hud.inGamePanel = panel;
		hud.timerLbl = Label(panel, "Timer", "");
		hud.messageLbl = Label(panel, "Message", "");
		hud.gearLbl = Label(panel, "Gear", "");
		hud.speedLbl = Label(panel, "Speed", "");
		hud.lapLbl = Label(panel, "Lap", "");
		hud.lapTotalTxt = Label(panel, "LapTotal", "");
		hud.wrongWayTxt = Label(panel, "WrongWay", "");
		hud.doubleTouchTxt = Label(panel, "DoubleTouch", "");
		hud.posTxt = Label(panel, "Position", "");
		hud.nitroSlider = Child(panel, "NitroSlider").AddComponent<UISlider>();
		hud.nitroEmitter = Child(panel, "NitroFX").AddComponent<ParticleEmitter>();
		GameObject needle = Child(panel, "SpeedNeedle");
		hud.speedNeedle = needle;
		RotatableGuiItem gauge = needle.AddComponent<RotatableGuiItem>();
		gauge.overlay = Placeholder("gaugeOverlay");
		gauge.pointer = Placeholder("gaugePointer");

		Button(panel, "CameraButton", gc.mainCam.gameObject, "nextCamera");
		hud.pauseBl = Button(panel, "PauseButton", hudGo, "pause");

		GameObject win = Child(hudGo, "WinPanel");
		Label(win, "WinText", "FINISH");
		hud.winPanel = win;
		win.SetActive(false);
		hud.lostPanel = Child(hudGo, "LostPanel");
		return hud;
	}

	// The pause menu on the HUD and its panel (the HUD's pause group), shown while paused.
	static void RacePausePanel(gameController gc)
	{
		GameObject group = Child(gc.theInGameUI.gameObject, "PausePanel");
		pauseMenu pause = gc.theInGameUI.gameObject.AddComponent<pauseMenu>();
		pause.pauseGroup = group;
		pause.raceController = gc.gameObject;
		gc.theInGameUI.pauseGrp = group;
		pause.menuManager = RaceMenuManager(gc, pause, group);
		group.SetActive(false);
	}

	// The in-race menu manager (levelNum 69) on the HUD, started with the race so that its input guard
	// clears before a pause, with the pause menu (resume, restart, options, quit race) and its option
	// pages on a text strip in the pause group stepped by the Previous/Next/Select/Back buttons.
	static GameObject RaceMenuManager(gameController gc, pauseMenu pause, GameObject group)
	{
		GameObject go = Child(gc.theInGameUI.gameObject, "RaceMenuManager");
		MainMenuManager manager = go.AddComponent<MainMenuManager>();
		manager.levelNum = 69;
		manager.pauseMenuObject = pause;
		manager.gameController = gc;
		manager.popup_controller = gc.popupMsg;
		manager.a_loader = gc.mySceneLoader;
		manager.loading_Menu = gc.mySceneLoader.gameObject;
		GameObject strip = Child(group, "RaceMenuStrip");
		TextMenu(manager, Child(group, "RaceMenu"), strip, group, "Race/MenuItem", "Race/MenuSound", "Race/MenuSound");
		Label(group, "MenuSelection", "").gameObject.AddComponent<FrontEndMenuReadout>().strip = strip.transform;
		return go;
	}

	// ---- prefabs ----

	// Rides on an AI car (gameController sends it the car with setNewTarget).
	static Object RoadPositionColliderPrefab()
	{
		GameObject go = new GameObject("RoadPositionCollider");
		BoxCollider box = go.AddComponent<BoxCollider>();
		box.isTrigger = true;
		box.size = new Vector3(2f, 1.2f, 4f);
		go.AddComponent<targetFollower>();
		return go;
	}

	// ---- the timer demo ----

	// Scene "controller": the countdown and total timers with their Start/Stop/Reset buttons, and the
	// wall clock.
	static void TimerDemoScene()
	{
		MainCamera();
		controller demo = new GameObject("controller").AddComponent<controller>();
		demo.clockLeftTexture = Placeholder("clockLeft");
		demo.clockRightTexture = Placeholder("clockRight");
		demo.clockCenterTexture = Placeholder("clockCenter");
	}

	// ---- the results screens ----

	// Scene "resultsScreenMenuController": the player's results, the XP bar, the track and car unlocks,
	// then the level select; the persistent managers are made when it is played on its own.
	static void ResultsScene()
	{
		MainCamera().AddComponent<CameraFade>();
		FrontEndInput();
		RacePersistentManagers("race_track1");
		GameObject go = new GameObject("ResultsScreen");
		go.AddComponent<AudioSource>();
		resultsScreenMenuController results = go.AddComponent<resultsScreenMenuController>();
		results.sceneLoader = LoadingScreen("LoadingScreen", "LoadingUI", go);
		results.mainGUISkin = new GUISkin();
		results.trackUnlockScreens = new Texture2D[] { Placeholder("track1"), Placeholder("track2"), Placeholder("track3") };
		results.carUnlockScreen = Placeholder("carUnlock");
		results.progressBarEmpty = Placeholder("progressEmpty");
		results.progressBarFull = Placeholder("progressFull");
		results.dummyFullProgress = Placeholder("dummyFullProgress");
		results.unlockLevelSound = Clip("unlock_level", 1f);
		results.unlockCarSound = Clip("unlock_car", 1f);
		results.unlockTrackSound = Clip("unlock_track", 1f);
		results.inputSound = Clip("input", 0.5f);
	}
}
