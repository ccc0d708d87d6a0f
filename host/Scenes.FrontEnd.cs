// The front end: the main menu's parts (built into scene 1 by Scenes.MainMenu), the credits scene, the
// instruction scenes, the immediate-mode title and pause menus, and the prefabs the menu manager makes
// its persistent managers from.
using UnityEngine;

public static partial class Scenes
{
	// The instruction scenes in the order the menu manager loads them, with the handler their
	// Continue button sends to it.
	static readonly string[][] InstructionScenes =
	{
		new string[] { "obnotro_level1Instructions", "loadInstructions2" },
		new string[] { "obnotro_level2Instructions", "loadInstructions3" },
		new string[] { "obnotro_level_Tutorial_menu", "doneInstructions" },
		new string[] { "obnotro_level2Instructions_intro", "goInstructionsMenu" },
		new string[] { "obnotro_level_selectIntro", "doneInstructions" },
	};

	static partial void RegisterFrontEnd()
	{
		// The menu manager's persistent managers: the user manager, and the level manager with its loader.
		Engine.RegisterResource("FrontEnd/RaceManagers", () =>
		{
			GameObject go = new GameObject("RaceManagers");
			go.AddComponent<UserManager>();
			return go;
		});
		Engine.RegisterResource("FrontEnd/LevelManager", () =>
		{
			GameObject go = new GameObject("LevelManager");
			levelManager manager = go.AddComponent<levelManager>();
			manager.theLoader = go.AddComponent<levelLoader>();
			manager.theLoader.rawTXT = Resources.Load("career_levels") as TextAsset;
			manager.theLoader.rawTXTQuick = Resources.Load("quickrace_levels") as TextAsset;
			// The level menu items (the profile part's prefabs): open, locked in the career, locked in quick race.
			manager.theLoader.trackUnlocked = (GameObject)Resources.Load("LevelItemUnlocked");
			manager.theLoader.levelItem = (GameObject)Resources.Load("LevelItemLocked");
			manager.theLoader.track_lockedGraphics = (GameObject)Resources.Load("TrackItemLocked");
			return go;
		});
		// The menu's text item (a label with a pixel font) and its move and select sounds.
		Engine.RegisterResource("FrontEnd/MenuItem", MenuItemPrefab);
		Engine.RegisterResource("FrontEnd/MoveSound", () => FrontEndSound("MoveSound"));
		Engine.RegisterResource("FrontEnd/SelectSound", () => FrontEndSound("SelectSound"));
		// A firework of the credits: its burst ends after two seconds.
		Engine.RegisterResource("FrontEnd/Firework", () =>
		{
			GameObject go = new GameObject("Firework");
			go.AddComponent<FrontEndTimedDestroy>().seconds = 2f;
			return go;
		});

		Engine.RegisterScene("credits_scene", CreditsScene);
		foreach (string[] scene in InstructionScenes)
		{
			string name = scene[0], next = scene[1];
			Engine.RegisterScene(name, () => InstructionScene(name, next));
		}
		Engine.RegisterScene("MainMenuGUI", MainMenuGUIScene);
		Engine.RegisterScene("PauseMenuGUI", PauseMenuGUIScene);
	}

	/// <summary>Stands in for an effect's own end (a particle burst that dies): the object is destroyed after its time.</summary>
	public class FrontEndTimedDestroy : MonoBehaviour
	{
		public float seconds;

		void Start() { Destroy(gameObject, seconds); }
	}

	/// <summary>
	/// Shows as text what the screen shows by the strip's scroll: the item that sits at the menu's
	/// centre, as "[ ITEM ]", once the strip has come to rest on it.
	/// </summary>
	public class FrontEndMenuReadout : MonoBehaviour
	{
		public Transform strip;
		float lastX;

		void LateUpdate()
		{
			string centred = "";
			float best = 2f;
			bool moving = Mathf.Abs(strip.localPosition.x - lastX) > 0.5f;
			lastX = strip.localPosition.x;
			foreach (Transform item in strip)
			{
				UILabel label = item.GetComponent<UILabel>();
				if (label == null) continue;
				float centre = strip.localPosition.x + item.localPosition.x + label.relativeSize.x * item.localScale.x / 2f;
				if (!moving && Mathf.Abs(centre) < best)
				{
					best = Mathf.Abs(centre);
					centred = "[ " + label.text + " ]";
				}
			}
			GetComponent<UILabel>().text = centred;
		}
	}

	static GameObject FrontEndSound(string name)
	{
		GameObject go = Sound(name, Clip(name, 0.3f));
		go.AddComponent<FrontEndTimedDestroy>().seconds = 0.3f;
		return go;
	}

	/// <summary>The input bindings (cInput), set up by Setup_controls in each front-end scene.</summary>
	static void FrontEndInput()
	{
		new GameObject("Setup_controls").AddComponent<Setup_controls>();
	}

	/// <summary>
	/// The menu manager's object with the loading screen and the persistent-manager prefabs; levelNum
	/// picks the start menu (0 main menu; any other but 1 and 69 builds none).
	/// </summary>
	static MainMenuManager FrontEndManager(int levelNum, GameObject hideOnLoad)
	{
		GameObject go = new GameObject("MenuManager");
		MainMenuManager manager = go.AddComponent<MainMenuManager>();
		manager.levelNum = levelNum;
		manager.race_Managers_Prefab = (GameObject)Resources.Load("FrontEnd/RaceManagers");
		manager.instructionsManager = (GameObject)Resources.Load("FrontEnd/LevelManager");

		// The loading screen, with a loading text.
		sceneLoader loader = LoadingScreen("LoadingMenu", "LoadingScreen", hideOnLoad);
		loader.LoadingTxt = Child(loader.LastUI, "LoadingProgress").AddComponent<GUIText>();
		manager.a_loader = loader;
		manager.loading_Menu = loader.gameObject;
		return manager;
	}

	// Scene "credits_scene": the scrolling credits with the logo following them and fireworks; Submit or
	// Back goes back to the main menu (no menu manager in this scene).
	static void CreditsScene()
	{
		MainCamera();
		FrontEndInput();
		GameObject text = Label(null, "CreditsText", "CREDITS / Programming / Art / Music / Thanks for playing").gameObject;
		scrollCredits scroll = text.AddComponent<scrollCredits>();
		scroll.resetYpos = -400f;
		scroll.normalYpos = 2000f;
		scroll.ScrollEnd = 400f;
		GameObject logo = new GameObject("Logo");
		logoFollowCredits follow = logo.AddComponent<logoFollowCredits>();
		follow.followme = text;
		follow.marginZ = 120f;
		new GameObject("Fireworks").AddComponent<fireworker>().firework = (GameObject)Resources.Load("FrontEnd/Firework");
		new GameObject("CreditsController").AddComponent<credits_controller>();
	}

	// An instruction scene: its page and a Continue button that sends the next step of the chain to the
	// menu manager (which finds the persistent managers, or makes them when the scene is played alone).
	static void InstructionScene(string name, string next)
	{
		MainCamera();
		FrontEndInput();
		GameObject page = new GameObject("InstructionPage");
		Label(page, "InstructionText", "INSTRUCTIONS: " + name);
		MainMenuManager manager = FrontEndManager(2, page);
		manager.gameInstructions = page;
		Button(page, "Continue", manager.gameObject, next);
	}

	// Scene "MainMenuGUI": the immediate-mode title menu with its video options window and controls panel.
	static void MainMenuGUIScene()
	{
		MainCamera();
		FrontEndInput();
		GameObject go = new GameObject("TitleMenu");
		go.AddComponent<MainMenuGUI>().gameLogo = Placeholder("gameLogo");
		FrontEndVideoOptions(go);
		ControlsGUI controls = go.AddComponent<ControlsGUI>();
		controls.isMain = true;
		controls.enabled = false;
	}

	// Scene "PauseMenuGUI": the immediate-mode pause menu, open, with the controls panel it shows.
	static void PauseMenuGUIScene()
	{
		MainCamera();
		GameObject go = new GameObject("PauseMenu");
		go.AddComponent<PauseMenuGUI>().theMenu = true;
		ControlsGUI controls = go.AddComponent<ControlsGUI>();
		controls.enabled = false;
	}

	/// <summary>The resolution window, closed: three skins for the list (frame, inner area, buttons).</summary>
	static VideoOptionsGUI FrontEndVideoOptions(GameObject go)
	{
		VideoOptionsGUI video = go.AddComponent<VideoOptionsGUI>();
		video.listSkin = new GUISkin[] { new GUISkin(), new GUISkin(), new GUISkin() };
		video.enabled = false;
		return video;
	}
}
