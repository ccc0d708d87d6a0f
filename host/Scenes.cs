// The scenes and resources of the game, built in code as Unity's scene and prefab files would hold them.
using System;
using System.Globalization;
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

	/// <summary>
	/// Prints the prefix and the text whenever the text changes (checked every `every` seconds); a null
	/// text is not ready yet and is read again the next frame.
	/// </summary>
	class Watcher : MonoBehaviour
	{
		public Func<string> read;
		public float every;
		public string prefix = "[watch] ";
		string last;
		float next;

		void LateUpdate()
		{
			if (Time.time < next)
				return;
			string now = read();
			if (now == null)
				return;
			next = Time.time + every;
			if (now == last)
				return;
			last = now;
			Debug.Log(prefix + now);
		}
	}

	static Watcher Watch(float every, Func<string> read)
	{
		Watcher watch = new GameObject("Watch").AddComponent<Watcher>();
		watch.every = every;
		watch.read = read;
		return watch;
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

	// ---- parts the scenes share ----

	const int GroundLayer = 8; // the ground: wheels, grid marks, waypoints and the minimap cast onto it
	const int CarLayer = 10;   // a race car or the player's truck: what traffic cars explode on

	/// <summary>A new object under parent (none: a root object).</summary>
	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		if (parent != null) go.transform.parent = parent.transform;
		return go;
	}

	static GameObject Child(GameObject parent, string name, Vector3 localPosition)
	{
		GameObject go = Child(parent, name);
		go.transform.localPosition = localPosition;
		return go;
	}

	static UILabel Label(GameObject parent, string name, string text)
	{
		UILabel label = Child(parent, name).AddComponent<UILabel>();
		label.text = text;
		return label;
	}

	/// <summary>A UI button (delivered by "press NAME"): a press is passed on to the target's method by button_teller.</summary>
	static GameObject Button(GameObject parent, string name, GameObject target, string methodName)
	{
		GameObject go = Child(parent, name);
		button_teller teller = go.AddComponent<button_teller>();
		teller.target = target;
		teller.methodName = methodName;
		return go;
	}

	static GameObject Cube(string name, Vector3 position)
	{
		GameObject go = GameObject.CreatePrimitive(PrimitiveType.Cube);
		go.name = name;
		go.transform.position = position;
		return go;
	}

	/// <summary>Flat ground of size x size with its top at y = 0.</summary>
	static GameObject Ground(float size, int layer)
	{
		GameObject ground = new GameObject("Ground");
		ground.layer = layer;
		ground.transform.position = new Vector3(0f, -0.5f, 0f);
		ground.AddComponent<BoxCollider>().size = new Vector3(size, 1f, size);
		return ground;
	}

	/// <summary>Children of parent named prefix + index, at the given (world) positions.</summary>
	static void Points(GameObject parent, string prefix, Vector3[] positions)
	{
		for (int i = 0; i < positions.Length; i++)
		{
			Transform point = new GameObject(prefix + i).transform;
			point.parent = parent.transform;
			point.position = positions[i];
		}
	}

	/// <summary>A loop of waypoints under a Waypoints_Controller that sets them on the ground.</summary>
	static Waypoints_Controller Waypoints(string name, string prefix, Vector3[] positions)
	{
		GameObject go = new GameObject(name);
		Waypoints_Controller wc = go.AddComponent<Waypoints_Controller>();
		wc.ground_layer = 1 << GroundLayer;
		Points(go, prefix, positions);
		return wc;
	}

	static AudioClip Clip(string name, float length)
	{
		return new AudioClip { name = name, length = length };
	}

	/// <summary>An object that plays the clip when made.</summary>
	static GameObject Sound(string name, AudioClip clip)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<AudioSource>().clip = clip;
		return go;
	}

	/// <summary>A menu sound: plays when made, gone after its clip.</summary>
	static GameObject MenuSound(string name, string clip)
	{
		GameObject go = Sound(name, Clip(clip, 0.3f));
		go.AddComponent<AutoDestroy>().Lifetime = 0.3f;
		return go;
	}

	/// <summary>The text menu's item: a label.</summary>
	static GameObject MenuItemPrefab()
	{
		return Label(null, "MenuItem", "").gameObject;
	}

	// A pooled effect that goes back to its pool after its time; one with a body can be thrown.
	static Object EffectPrefab(string name, bool body)
	{
		GameObject fx = new GameObject(name);
		if (body)
			fx.AddComponent<Rigidbody>().useGravity = false;
		fx.AddComponent<spawnSelfDestructor>();
		return fx;
	}

	/// <summary>
	/// The menu manager's scrolling text menu (megaMudMenu, on go) on the strip, and the buttons under
	/// buttons that drive it (the keys it reads have hidden names).
	/// </summary>
	static void TextMenu(MainMenuManager manager, GameObject go, GameObject strip, GameObject buttons, string itemPrefab, string moveSound, string selectSound)
	{
		megaMudMenu mud = go.AddComponent<megaMudMenu>();
		mud.myMenuManager = manager;
		mud.MenuBase = strip;
		mud.myTextOptionContainer = strip;
		mud.myScrollingStuff = strip.transform;
		mud.myMenuTextOptionPrefab = (GameObject)Resources.Load(itemPrefab);
		mud.myMoveSound = (GameObject)Resources.Load(moveSound);
		mud.mySelectSound = (GameObject)Resources.Load(selectSound);
		manager.myMenu = mud;
		Button(buttons, "MenuPrevious", go, "Previous");
		Button(buttons, "MenuNext", go, "Next");
		Button(buttons, "MenuSelect", go, "SelectCurrentItem");
		Button(buttons, "MenuBack", go, "GoBack");
	}

	/// <summary>
	/// A loading screen: its title and tip under the screen object, hidden until a load is asked for;
	/// hideOnLoad (if any) is destroyed before the load.
	/// </summary>
	static sceneLoader LoadingScreen(string name, string screenName, GameObject hideOnLoad)
	{
		GameObject go = new GameObject(name);
		sceneLoader loader = go.AddComponent<sceneLoader>();
		GameObject screen = Child(go, screenName);
		Label(screen, "LoadingTitle", "LOADING");
		loader.TipLabel = Label(screen, "Tip", "");
		loader.LastUI = screen;
		loader.beforeDestroy = hideOnLoad != null ? new GameObject[] { hideOnLoad } : new GameObject[0];
		screen.SetActive(false);
		return loader;
	}

	/// <summary>The Yes/No popup, hidden until asked: its message and the two buttons.</summary>
	static popupController YesNoPopup(string yes, string no)
	{
		GameObject popup = new GameObject("Popup");
		popupController popupCtl = popup.AddComponent<popupController>();
		GameObject window = Child(popup, "PopupWindow");
		popupCtl.popupWindow = window;
		popupCtl.messageLabel = Label(window, "PopupMessage", "");
		Button(window, yes, popup, "yesButton");
		Button(window, no, popup, "noButton");
		window.SetActive(false);
		return popupCtl;
	}

	/// <summary>A number as the watches print it: up to two decimals.</summary>
	static string Num(float f)
	{
		return ((float)Math.Round(f, 2) + 0f).ToString("0.##", CultureInfo.InvariantCulture);
	}

	static string Vec(Vector3 v)
	{
		return "(" + Num(v.x) + ", " + Num(v.y) + ", " + Num(v.z) + ")";
	}

	static string Vec(Vector2 v)
	{
		return "(" + Num(v.x) + ", " + Num(v.y) + ")";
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
		GameObject strip = Child(menu, "MenuStrip");
		MainMenuManager manager = FrontEndManager(0, menu);
		TextMenu(manager, manager.gameObject, strip, menu, "FrontEnd/MenuItem", "FrontEnd/MoveSound", "FrontEnd/SelectSound");
		manager.videoOpts = FrontEndVideoOptions(manager.gameObject);
		Label(menu, "MenuSelection", "").gameObject.AddComponent<FrontEndMenuReadout>().strip = strip.transform;

		manager.popup_controller = YesNoPopup("PopupYes", "PopupNo");
	}
}
