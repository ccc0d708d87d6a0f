// Stand-in for the cInput plug-in (rebindable input): actions bound to keys by name and axes built
// from two actions, read through UnityEngine.Input. No key-configuration menu is drawn.
using System.Collections.Generic;
using UnityEngine;

public static class cInput {

	// Setup and skin fields the game sets; kept, not used for drawing.
	public static GUISkin guiStyle;
	public static GUISkin mygui;
	public static bool allowDuplicates;
	public static float inputDelay;

	// megaMudMenu ignores its input while this is true; nothing here sets it.
	public static bool D;

	// Unity input-manager button names that mudMenu reads with Input.GetButtonUp.
	public static string TPaction1 = "Submit";
	public static string actionpad = "Fire1";

	// Whether the key-configuration menu was asked to show.
	internal static bool menuShown;

	// action name -> its bound keys (primary, then secondary), only the names that are KeyCodes
	static Dictionary<string, List<KeyCode>> actions = new Dictionary<string, List<KeyCode>>();
	// axis name -> { negative action, positive action }; a one-action axis has only the positive one
	static Dictionary<string, string[]> axes = new Dictionary<string, string[]>();

	public static void SetKey(string action, string primary) {
		SetKey(action, primary, null);
	}

	public static void SetKey(string action, string primary, string secondary) {
		List<KeyCode> keys = new List<KeyCode>();
		AddKey(keys, primary);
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
}
