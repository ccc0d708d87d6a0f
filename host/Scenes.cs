// The scenes and resources of the game, built in code as Unity's scene and prefab files would hold them.
using System;
using System.IO;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Registers every scene in build order (index = registration order) and every resource.
/// One method per scene; missing art is a blank placeholder.
/// </summary>
public static partial class Scenes
{
	public static void RegisterAll()
	{
		RegisterResources();

		// Build order: the index is the order of registration.
		Engine.RegisterScene("splash", Splash);     // 0
		Engine.RegisterScene("mainMenu", MainMenu); // 1

		// Each part of the game registers its own scenes and resources in its own file (Scenes.*.cs).
		RegisterUiKit();
		RegisterProfile();
		RegisterFrontEnd();
		RegisterCar();
		RegisterRace();
		RegisterTrack();
		RegisterMusic();
		RegisterComponents();
	}

	static partial void RegisterUiKit();
	static partial void RegisterProfile();
	static partial void RegisterFrontEnd();
	static partial void RegisterCar();
	static partial void RegisterRace();
	static partial void RegisterTrack();
	static partial void RegisterMusic();
	static partial void RegisterComponents();

	/// <summary>Resources.Load / LoadAll paths (prefab builders, placeholder clips, text assets).</summary>
	static void RegisterResources()
	{
	}

	/// <summary>The path of a file of the project's Resources folder, found from here or above the program.</summary>
	static string DataFile(string file)
	{
		foreach (string start in new string[] { Directory.GetCurrentDirectory(), System.AppContext.BaseDirectory })
		{
			for (DirectoryInfo dir = new DirectoryInfo(start); dir != null; dir = dir.Parent)
			{
				string path = System.IO.Path.Combine(dir.FullName, "Resources", file);
				if (File.Exists(path)) return path;
			}
		}
		throw new FileNotFoundException("Resources/" + file + " not found");
	}

	/// <summary>Prints "[watch] text" whenever the text changes (checked every `every` seconds).</summary>
	class Watcher : MonoBehaviour
	{
		public Func<string> read;
		public float every;
		string last;
		float next;

		void LateUpdate()
		{
			if (Time.time < next)
				return;
			next = Time.time + every;
			string now = read();
			if (now == last)
				return;
			last = now;
			Debug.Log("[watch] " + now);
		}
	}

	static void Watch(float every, Func<string> read)
	{
		Watcher watch = new GameObject("Watch").AddComponent<Watcher>();
		watch.every = every;
		watch.read = read;
	}

	/// <summary>A blank texture standing in for missing art.</summary>
	static Texture2D Placeholder(string name)
	{
		Texture2D tex = new Texture2D(1, 1);
		tex.name = name;
		return tex;
	}

	static GameObject MainCamera()
	{
		GameObject go = new GameObject("Main Camera");
		go.tag = "MainCamera";
		go.AddComponent<Camera>();
		return go;
	}

	// Scene 0: the splash screen, which loads scene 1 after its time or at any key.
	static void Splash()
	{
		MainCamera();
		GameObject go = new GameObject("SplashScreen");
		SplashScreen splash = go.AddComponent<SplashScreen>();
		splash.firstscreen = Placeholder("firstscreen");
		splash.splashscreen = Placeholder("splashscreen");
	}

	// Scene 1: the main menu: the menu manager with its scrolling text menu (megaMudMenu), the buttons
	// that drive the menu, the Yes/No popup, the loading screen, the resolution window, the music player
	// and the input bindings.
	static void MainMenu()
	{
		MainCamera().AddComponent<CameraFade>();
		FrontEndInput();
		Object music = Resources.Load("MusicPlayer");
		if (music != null)
			Object.Instantiate(music);

		GameObject menu = new GameObject("Menu");
		GameObject strip = new GameObject("MenuStrip");
		strip.transform.parent = menu.transform;
		MainMenuManager manager = FrontEndManager(0, menu);
		GameObject go = manager.gameObject;
		megaMudMenu mud = go.AddComponent<megaMudMenu>();
		mud.myMenuManager = manager;
		mud.MenuBase = strip;
		mud.myTextOptionContainer = strip;
		mud.myScrollingStuff = strip.transform;
		mud.myMenuTextOptionPrefab = (GameObject)Resources.Load("FrontEnd/MenuItem");
		mud.myMoveSound = (GameObject)Resources.Load("FrontEnd/MoveSound");
		mud.mySelectSound = (GameObject)Resources.Load("FrontEnd/SelectSound");
		manager.myMenu = mud;
		manager.videoOpts = FrontEndVideoOptions(go);
		// The menu's buttons (the keys it reads have hidden names).
		FrontEndButton(menu, "MenuPrevious", go, "Previous");
		FrontEndButton(menu, "MenuNext", go, "Next");
		FrontEndButton(menu, "MenuSelect", go, "SelectCurrentItem");
		FrontEndButton(menu, "MenuBack", go, "GoBack");
		FrontEndLabel(menu, "MenuSelection", "").gameObject.AddComponent<FrontEndMenuReadout>().strip = strip.transform;

		// The popup, hidden until asked: its message and the Yes and No buttons.
		GameObject popup = new GameObject("Popup");
		popupController popupCtl = popup.AddComponent<popupController>();
		GameObject window = new GameObject("PopupWindow");
		window.transform.parent = popup.transform;
		popupCtl.popupWindow = window;
		popupCtl.messageLabel = FrontEndLabel(window, "PopupMessage", "");
		FrontEndButton(window, "PopupYes", popup, "yesButton");
		FrontEndButton(window, "PopupNo", popup, "noButton");
		window.SetActive(false);
		manager.popup_controller = popupCtl;
	}
}
