// The race part: the race scenes (named by the level XML's filenames), the road position collider and
// the effects they spawn (the cars are the car part's prefabs), the timer demo scene "controller" and the
// results screen scene.
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using UnityEngine;
using Object = UnityEngine.Object;

public static partial class Scenes
{
	const int RaceGroundLayer = 8;	// the grid marks, wheels and waypoints cast onto it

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
		Engine.RegisterResource("Race/GlassFX", () => RaceEffectPrefab("GlassFX"));
		Engine.RegisterResource("Race/CrashFX", () => RaceEffectPrefab("CrashFX"));
		Engine.RegisterResource("Race/MenuItem", () => new GameObject("MenuItem").AddComponent<UILabel>().gameObject);
		Engine.RegisterResource("Race/MenuSound", () =>
		{
			GameObject go = new GameObject("MenuSound");
			go.AddComponent<AudioSource>().clip = RaceClip("menu_sound", 0.3f);
			return go;
		});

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
		new GameObject("Setup_controls").AddComponent<Setup_controls>();

		GameObject camGo = new GameObject("Main Camera");
		camGo.tag = "MainCamera";
		camGo.AddComponent<Camera>();
		camGo.AddComponent<Skybox>();
		camGo.AddComponent<CameraFade>();
		car_cam cam = camGo.AddComponent<car_cam>();

		GameObject listener = new GameObject("AudioListener");
		listener.tag = "AudioListener";
		listener.AddComponent<AudioListener>();
		listener.AddComponent<targetFollower>();

		GameObject ground = new GameObject("Ground");
		ground.layer = RaceGroundLayer;
		ground.transform.position = new Vector3(0f, -0.5f, 0f);
		ground.AddComponent<BoxCollider>().size = new Vector3(800f, 1f, 800f);

		float[] loop = RaceTracks[track - 1];
		Waypoints_Controller waypoints = RaceWaypoints("Waypoints", loop);
		Waypoints_Controller checkPoints = RaceWaypoints("CheckPoints", loop);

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
		setup.doWindowBreakSound = RaceClip("window_break", 1f);

		GameObject controllerGo = new GameObject("_GameController");
		controllerGo.AddComponent<AudioSource>();
		gameController gc = controllerGo.AddComponent<gameController>();
		gc.numberOfPlayers = 6;
		gc.pre_snd_2 = RaceClip("pre_snd_2", 1f);
		gc.pre_three = RaceClip("pre_three", 1f);
		gc.pre_two = RaceClip("pre_two", 1f);
		gc.pre_one = RaceClip("pre_one", 1f);
		gc.pre_go = RaceClip("pre_go", 1f);
		gc.Waypoints = waypoints;
		gc.checkPoints = checkPoints;
		gc.mainCam = cam;
		gc.damageWindowFX = new GameObject("DamageWindowFX").AddComponent<ParticleSystem>();
		gc.fxGlass = ((GameObject)Resources.Load("Race/GlassFX")).transform;
		gc.fxCrash = ((GameObject)Resources.Load("Race/CrashFX")).transform;

		gc.theInGameUI = RaceHud(gc);
		gc.mySceneLoader = RaceLoader(gc.theInGameUI.gameObject);
		gc.popupMsg = RacePopup();
		RacePausePanel(gc);

		RaceWatch watch = new GameObject("RaceWatch").AddComponent<RaceWatch>();
		watch.gc = gc;
	}

	// When the race is played on its own, the persistent managers the main menu leaves behind (made
	// from the menu manager's prefabs): the user manager and the level manager (named
	// PreDataController by its Init) with this race's level from the career list selected.
	static void RacePersistentManagers(string scene)
	{
		if (GameObject.Find(Helper.PARAMETER30) != null)
			return;
		GameObject userGo = (GameObject)Object.Instantiate(Resources.Load("FrontEnd/RaceManagers"));
		userGo.name = "UserManager";
		GameObject levelGo = (GameObject)Object.Instantiate(Resources.Load("FrontEnd/LevelManager"));
		levelManager level = levelGo.GetComponent<levelManager>();
		level.setUserManager(userGo.GetComponent<UserManager>());
		level.Init();
		userGo.transform.parent = levelGo.transform;

		XmlDocument xml = new XmlDocument();
		xml.LoadXml(((TextAsset)Resources.Load("career_levels")).text);
		int id = 0;
		foreach (XmlNode node in xml.GetElementsByTagName("level"))
		{
			if (node["filename"].InnerText == scene)
			{
				level.level_ID = id;
				level.level_filename = scene;
				level.label = node["label"].InnerText;
				level.totalLaps = int.Parse(node["laps"].InnerText, CultureInfo.InvariantCulture);
				level.difficulty = int.Parse(node["difficulty"].InnerText, CultureInfo.InvariantCulture);
				level.prizeMoney = float.Parse(node["prizemoney"].InnerText, CultureInfo.InvariantCulture);
				level.availableCars = new System.Collections.ArrayList();
				foreach (XmlNode car in node["cars"].ChildNodes)
					level.availableCars.Add(int.Parse(car.InnerText, CultureInfo.InvariantCulture));
				level.isQuickPlay = false;
			}
			id++;
		}
	}

	// The track's loop of points under a Waypoints_Controller that sets them on the ground (the AI
	// drives by the waypoints and the cars count their nodes and laps by the check points, so both
	// follow the same loop).
	static Waypoints_Controller RaceWaypoints(string name, float[] loop)
	{
		GameObject go = new GameObject(name);
		Waypoints_Controller wc = go.AddComponent<Waypoints_Controller>();
		wc.ground_layer = 1 << RaceGroundLayer;
		for (int i = 0; i < loop.Length / 2; i++)
		{
			Transform wp = new GameObject(name + i).transform;
			wp.parent = go.transform;
			wp.position = new Vector3(loop[2 * i], 3f, loop[2 * i + 1]);
		}
		return wc;
	}

	// The HUD: lap, position, timer, speed, gear and nitro, the wrong-way and message labels, the speed
	// needle gauge, the pause button, and the finish panel; a button that cycles the camera's views.
	static inGameUI RaceHud(gameController gc)
	{
		GameObject hudGo = new GameObject("HUD");
		hudGo.AddComponent<AudioSource>();
		inGameUI hud = hudGo.AddComponent<inGameUI>();
		hud.gameRef = gc;
		hud.raceComplete_Sound = RaceClip("race_complete", 2f);
		hud.showResults_Sound = RaceClip("show_results", 1f);
		hud.resultsTexture = Placeholder("resultsTexture");

		GameObject panel = new GameObject("InGamePanel");
		panel.transform.parent = hudGo.transform;
		hud.inGamePanel = panel;
		hud.timerLbl = RaceLabel(panel, "Timer");
		hud.messageLbl = RaceLabel(panel, "Message");
		hud.gearLbl = RaceLabel(panel, "Gear");
		hud.speedLbl = RaceLabel(panel, "Speed");
		hud.lapLbl = RaceLabel(panel, "Lap");
		hud.lapTotalTxt = RaceLabel(panel, "LapTotal");
		hud.wrongWayTxt = RaceLabel(panel, "WrongWay");
		hud.doubleTouchTxt = RaceLabel(panel, "DoubleTouch");
		hud.posTxt = RaceLabel(panel, "Position");
		GameObject slider = new GameObject("NitroSlider");
		slider.transform.parent = panel.transform;
		hud.nitroSlider = slider.AddComponent<UISlider>();
		GameObject nitro = new GameObject("NitroFX");
		nitro.transform.parent = panel.transform;
		hud.nitroEmitter = nitro.AddComponent<ParticleEmitter>();
		GameObject needle = new GameObject("SpeedNeedle");
		needle.transform.parent = panel.transform;
		hud.speedNeedle = needle;
		RotatableGuiItem gauge = needle.AddComponent<RotatableGuiItem>();
		gauge.overlay = Placeholder("gaugeOverlay");
		gauge.pointer = Placeholder("gaugePointer");

		GameObject camButton = RaceButton(panel, "CameraButton", gc.mainCam.gameObject, "nextCamera");
		hud.pauseBl = RaceButton(panel, "PauseButton", null, null);

		GameObject win = new GameObject("WinPanel");
		win.transform.parent = hudGo.transform;
		RaceLabel(win, "WinText").text = "FINISH";
		hud.winPanel = win;
		win.SetActive(false);
		GameObject lost = new GameObject("LostPanel");
		lost.transform.parent = hudGo.transform;
		hud.lostPanel = lost;
		return hud;
	}

	// The loading screen the race's scene loads go through.
	static sceneLoader RaceLoader(GameObject hideOnLoad)
	{
		GameObject go = new GameObject("LoadingScreen");
		sceneLoader loader = go.AddComponent<sceneLoader>();
		GameObject screen = new GameObject("LoadingUI");
		screen.transform.parent = go.transform;
		RaceLabel(screen, "LoadingTitle").text = "LOADING";
		loader.TipLabel = RaceLabel(screen, "Tip");
		loader.LastUI = screen;
		loader.beforeDestroy = new GameObject[] { hideOnLoad };
		screen.SetActive(false);
		return loader;
	}

	// The Yes/No message box with its two buttons, hidden until asked.
	static popupController RacePopup()
	{
		GameObject go = new GameObject("Popup");
		popupController popup = go.AddComponent<popupController>();
		GameObject window = new GameObject("PopupWindow");
		window.transform.parent = go.transform;
		popup.popupWindow = window;
		popup.messageLabel = RaceLabel(window, "PopupMessage");
		RaceButton(window, "Yes", go, "yesButton");
		RaceButton(window, "No", go, "noButton");
		window.SetActive(false);
		return popup;
	}

	// The pause panel (the HUD's pause group): resume, restart, options and exit. The HUD's pause
	// button opens it.
	static void RacePausePanel(gameController gc)
	{
		GameObject group = new GameObject("PausePanel");
		group.transform.parent = gc.theInGameUI.transform;
		pauseMenu pause = group.AddComponent<pauseMenu>();
		pause.pauseGroup = group;
		pause.raceController = gc.gameObject;
		RaceButton(group, "Resume", group, "resume");
		RaceButton(group, "Restart", group, "restart");
		RaceButton(group, "Options", group, "showOptions");
		RaceButton(group, "Exit", group, "exitGame");
		gc.theInGameUI.pauseGrp = group;
		gc.theInGameUI.pauseBl.AddComponent<RaceButtonActivate>().target = group;
		pause.menuManager = RaceMenuManager(gc, pause, group);
		group.SetActive(false);
	}

	// The in-race menu manager (levelNum 69) behind the pause panel's options: its option pages show
	// on a text strip stepped by the Previous/Next/Select/Back buttons.
	static GameObject RaceMenuManager(gameController gc, pauseMenu pause, GameObject group)
	{
		GameObject go = new GameObject("RaceMenuManager");
		go.transform.parent = group.transform;
		MainMenuManager manager = go.AddComponent<MainMenuManager>();
		manager.levelNum = 69;
		manager.pauseMenuObject = pause;
		manager.gameController = gc;
		manager.popup_controller = gc.popupMsg;
		manager.a_loader = gc.mySceneLoader;
		manager.loading_Menu = gc.mySceneLoader.gameObject;
		GameObject strip = new GameObject("RaceMenuStrip");
		strip.transform.parent = group.transform;
		megaMudMenu mud = go.AddComponent<megaMudMenu>();
		mud.myMenuManager = manager;
		mud.MenuBase = strip;
		mud.myTextOptionContainer = strip;
		mud.myScrollingStuff = strip.transform;
		mud.myMenuTextOptionPrefab = (GameObject)Resources.Load("Race/MenuItem");
		mud.myMoveSound = (GameObject)Resources.Load("Race/MenuSound");
		mud.mySelectSound = (GameObject)Resources.Load("Race/MenuSound");
		manager.myMenu = mud;
		RaceButton(group, "MenuPrevious", go, "Previous");
		RaceButton(group, "MenuNext", go, "Next");
		RaceButton(group, "MenuSelect", go, "SelectCurrentItem");
		RaceButton(group, "MenuBack", go, "GoBack");
		return go;
	}

	/// <summary>
	/// Stands in for the UI kit's button that shows a panel (its button scripts are not in the sources):
	/// a press activates the target.
	/// </summary>
	public class RaceButtonActivate : MonoBehaviour
	{
		public GameObject target;

#pragma warning disable 618	// the panel and all its parts, as the game's own code shows panels
		void OnClick() { target.SetActiveRecursively(true); }
#pragma warning restore 618
	}

	/// <summary>
	/// What the race's screen would show beyond its labels (whose texts are hidden strings): the
	/// player's lap and place, and where the camera is, printed as "[race] ..." when they change.
	/// </summary>
	public class RaceWatch : MonoBehaviour
	{
		public gameController gc;
		string last;
		float next;

		void LateUpdate()
		{
			if (gc == null || gc.mainCar == null || Time.time < next)
				return;
			next = Time.time + 0.5f;
			main_car_controller car = gc.mainCar;
			Transform cam = gc.mainCam.transform;
			string now = "lap " + car.getCurrentLap() + "/" + gc.numberOfLaps + ", place " + gc.getLocalPlayerRacePosition()
				+ (gc.raceIsDone ? ", race done" : "") + ", camera " + (cam.parent != null ? "on " + cam.parent.name : "chasing");
			if (now == last)
				return;
			last = now;
			Debug.Log("[race] " + now);
		}
	}

	static UILabel RaceLabel(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go.AddComponent<UILabel>();
	}

	/// <summary>A UI button: a press is passed on to the target's method by button_teller.</summary>
	static GameObject RaceButton(GameObject parent, string name, GameObject target, string methodName)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		if (target != null)
		{
			button_teller teller = go.AddComponent<button_teller>();
			teller.target = target;
			teller.methodName = methodName;
		}
		return go;
	}

	static AudioClip RaceClip(string name, float length)
	{
		return new AudioClip { name = name, length = length };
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

	// A pooled effect (glass shards, crash) that goes back to its pool after its time.
	static Object RaceEffectPrefab(string name)
	{
		GameObject fx = new GameObject(name);
		fx.AddComponent<spawnSelfDestructor>();
		return fx;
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
		GameObject camGo = MainCamera();
		camGo.AddComponent<CameraFade>();
		new GameObject("Setup_controls").AddComponent<Setup_controls>();
		if (GameObject.Find(Helper.PARAMETER30) == null)
			RacePersistentManagers("race_track1");
		GameObject go = new GameObject("ResultsScreen");
		go.AddComponent<AudioSource>();
		resultsScreenMenuController results = go.AddComponent<resultsScreenMenuController>();
		results.sceneLoader = RaceLoader(go);
		results.mainGUISkin = new GUISkin();
		results.trackUnlockScreens = new Texture2D[] { Placeholder("track1"), Placeholder("track2"), Placeholder("track3") };
		results.carUnlockScreen = Placeholder("carUnlock");
		results.progressBarEmpty = Placeholder("progressEmpty");
		results.progressBarFull = Placeholder("progressFull");
		results.dummyFullProgress = Placeholder("dummyFullProgress");
		results.unlockLevelSound = RaceClip("unlock_level", 1f);
		results.unlockCarSound = RaceClip("unlock_car", 1f);
		results.unlockTrackSound = RaceClip("unlock_track", 1f);
		results.inputSound = RaceClip("input", 0.5f);
	}
}
