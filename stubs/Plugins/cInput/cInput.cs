// Stand-in for the cInput plug-in (rebindable input): actions bound to keys by name and axes built
// from two actions, read through UnityEngine.Input, and its key-configuration menu.
using System.Collections.Generic;
using UnityEngine;

public static class cInput {

	// Setup and skin fields the game sets; only mygui is used: the menu is drawn in it when it is set.
	public static GUISkin guiStyle;
	public static GUISkin mygui;
	public static bool allowDuplicates;
	public static float inputDelay;

	// megaMudMenu ignores its input while this is true; nothing here sets it.
	public static bool D;

	// Unity input-manager button names that mudMenu reads with Input.GetButtonUp.
	public static string TPaction1 = "Submit";
	public static string actionpad = "Fire1";

	// Whether the key-configuration menu is shown; its drawer, kept across scene loads, is made the
	// first time it is.
	internal static bool menuShown;
	static Menu menu;

	// PlayerPrefs key before an action's name: the key the player chose for it in the menu.
	const string Chosen = "cInput_";

	// action name -> its bound keys (primary, then secondary), only the names that are KeyCodes
	static Dictionary<string, List<KeyCode>> actions = new Dictionary<string, List<KeyCode>>();
	// axis name -> { negative action, positive action }; a one-action axis has only the positive one
	static Dictionary<string, string[]> axes = new Dictionary<string, string[]>();

	public static void SetKey(string action, string primary) {
		SetKey(action, primary, null);
	}

	// A key the player chose for the action in the menu takes the primary key's place.
	public static void SetKey(string action, string primary, string secondary) {
		List<KeyCode> keys = new List<KeyCode>();
		AddKey(keys, PlayerPrefs.GetString(Chosen + action, primary));
		AddKey(keys, secondary);
		actions[action] = keys;
	}

	public static void SetAxis(string axis, string positiveAction) {
		axes[axis] = new string[] { null, positiveAction };
	}

	public static void SetAxis(string axis, string negativeAction, string positiveAction) {
		axes[axis] = new string[] { negativeAction, positiveAction };
	}

	public static bool GetKeyDown(string action) {
		foreach (KeyCode k in Bound(action)) {
			if (Input.GetKeyDown(k)) return true;
		}
		return false;
	}

	public static bool GetKeyUp(string action) {
		foreach (KeyCode k in Bound(action)) {
			if (Input.GetKeyUp(k)) return true;
		}
		return false;
	}

	// True while one of the action's keys is held.
	public static bool GetKey(string action) {
		return Held(action);
	}

	public static bool GetButtonDown(string action) {
		return GetKeyDown(action);
	}

	// +1 while the positive action's keys are held, -1 for the negative one's, 0 for both or none;
	// a value the host set on Input's axis of the same name wins when it is not zero.
	public static float GetAxis(string axis) {
		float set = Input.GetAxis(axis);
		if (set != 0f) return set;
		string[] pair;
		if (!axes.TryGetValue(axis, out pair)) return 0f;
		float v = 0f;
		if (pair[1] != null && Held(pair[1])) v += 1f;
		if (pair[0] != null && Held(pair[0])) v -= 1f;
		return v;
	}

	public static void ShowMenu(bool show) {
		menuShown = show;
		if (show && menu == null) {
			GameObject go = new GameObject("cInput");
			Object.DontDestroyOnLoad(go);
			menu = go.AddComponent<Menu>();
		}
	}

	static bool Held(string action) {
		foreach (KeyCode k in Bound(action)) {
			if (Input.GetKey(k)) return true;
		}
		return false;
	}

	static List<KeyCode> Bound(string action) {
		List<KeyCode> keys;
		if (action != null && actions.TryGetValue(action, out keys)) return keys;
		return new List<KeyCode>();
	}

	// Key names are KeyCode names ("W", "Tab", "Alpha8", "Mouse0" ...); "Joystick0ButtonN" means
	// any joystick, KeyCode.JoystickButtonN. Names that are no key (e.g. "UpWASD") bind nothing.
	static void AddKey(List<KeyCode> keys, string name) {
		if (string.IsNullOrEmpty(name)) return;
		string n = name.Replace(" ", "");
		if (n.StartsWith("Joystick0Button")) n = "JoystickButton" + n.Substring("Joystick0Button".Length);
		KeyCode k;
		if (System.Enum.TryParse<KeyCode>(n, true, out k) && !keys.Contains(k)) keys.Add(k);
	}

	// The key-configuration menu, drawn while shown: a button for each action with its keys; a click
	// on one takes the next key pressed as the action's primary key, kept in PlayerPrefs so that the
	// game's SetKey calls of the next scenes keep it; Close hides the menu.
	class Menu : MonoBehaviour {

		string waiting;

		void Update() {
			if (!menuShown || waiting == null) return;
			foreach (KeyCode k in System.Enum.GetValues(typeof(KeyCode))) {
				if (!Input.GetKeyDown(k)) continue;
				List<KeyCode> keys = Bound(waiting);
				PlayerPrefs.SetString(Chosen + waiting, k.ToString());
				SetKey(waiting, k.ToString(), keys.Count > 1 ? keys[1].ToString() : null);
				waiting = null;
				return;
			}
		}

		void OnGUI() {
			if (!menuShown) return;
			GUI.matrix = Matrix4x4.identity;
			GUI.skin = mygui;
			float y = 40f;
			foreach (KeyValuePair<string, List<KeyCode>> action in actions) {
				string keys = action.Key == waiting ? "press a key" : string.Join(" / ", action.Value);
				if (GUI.Button(new Rect(40f, y, 400f, 22f), action.Key + ": " + keys)) waiting = action.Key;
				y += 24f;
			}
			if (GUI.Button(new Rect(40f, y, 400f, 22f), "Close")) ShowMenu(false);
		}
	}
}
