// The start: plays from scene 0 (or the scene named as the argument), reads input commands on standard
// input, one a line, and prints every Debug line, each scene load and what the screen shows when it changes.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Object = UnityEngine.Object;

static class Program
{
	static int lastLoads;
	static bool quit;
	static string lastScreen = "";

	static int Main(string[] args)
	{
		// The hidden strings run blank, as zero bytes: they print as nothing.
		Engine.Output = line => Console.WriteLine(line.Replace("\0", ""));
		Scenes.RegisterAll();
		if (args.Length > 0)
			Engine.LoadScene(args[0]);
		else
			Engine.LoadScene(0);
		ShowScene();
		ShowScreen(false);

		string line;
		while (!quit && !Engine.QuitRequested && (line = Console.ReadLine()) != null)
		{
			line = line.Trim();
			if (line.Length == 0)
				continue;
			int space = line.IndexOf(' ');
			string command = space < 0 ? line : line.Substring(0, space);
			string rest = space < 0 ? "" : line.Substring(space + 1).Trim();
			string[] words = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (!Command(command, rest, words))
				Console.WriteLine("unknown command: " + line);
		}
		// The player closes the game: the scripts get OnApplicationQuit, as in Unity.
		Application.Quit();
		return 0;
	}

	/// <summary>Runs one input command; false when the command or its arguments are not understood.</summary>
	static bool Command(string command, string rest, string[] words)
	{
		KeyCode key;
		float x, y;
		switch (command)
		{
			case "wait":
				if (words.Length != 1 || !Number(words[0], out x))
					return false;
				// Frames of 1/60 s one by one, so that each frame's screen is seen.
				int frames = (int)Math.Round(x * 60f);
				for (int i = 0; i < frames && !Engine.QuitRequested; i++)
					Frame();
				return true;
			case "key":
				if (words.Length != 1 || !Key(words[0], out key))
					return false;
				Engine.PressKey(key);
				Frame();
				return true;
			case "hold":
				if (words.Length != 1 || !Key(words[0], out key))
					return false;
				Engine.HoldKey(key);
				return true;
			case "release":
				if (words.Length != 1 || !Key(words[0], out key))
					return false;
				Engine.ReleaseKey(key);
				return true;
			case "axis":
				// The name may have spaces ("Mouse X"); the value is the last word.
				if (words.Length < 2 || !Number(words[words.Length - 1], out x))
					return false;
				Engine.SetAxis(string.Join(" ", words, 0, words.Length - 1), x);
				return true;
			case "click":
				if (words.Length != 2 || !Number(words[0], out x) || !Number(words[1], out y))
					return false;
				Engine.Click(x, y);
				Frame();
				return true;
			case "press":
				if (rest.Length == 0)
					return false;
				// Delivered by the UI kit's camera: OnPress(true), OnPress(false), OnClick.
				if (!UICamera.Press(rest))
					Console.WriteLine("no object: " + rest);
				Frame();
				return true;
			case "type":
				Engine.TypeText(rest);
				Frame();
				return true;
			case "quit":
				quit = true;
				return true;
		}
		return false;
	}

	static void Frame()
	{
		Engine.RunFrame();
		// After a load the GUI drawn in the frame belongs to the scene that is gone.
		ShowScreen(!ShowScene());
	}

	/// <summary>Prints the scene when one was loaded (a reload too); true then.</summary>
	static bool ShowScene()
	{
		if (Engine.Loads == lastLoads)
			return false;
		lastLoads = Engine.Loads;
		Console.WriteLine("[scene] " + Application.loadedLevelName);
		return true;
	}

	/// <summary>Prints the GUI texts drawn in the last frame, visible GUIText and UILabel texts, when they change.</summary>
	static void ShowScreen(bool withGui)
	{
		List<string> texts = new List<string>();
		if (withGui)
			texts.AddRange(Engine.GuiDrawn);
		foreach (GUIText guiText in Object.FindObjectsOfType(typeof(GUIText)))
			if (guiText.enabled && !string.IsNullOrEmpty(guiText.text))
				texts.Add(guiText.text);
		foreach (string text in UILabel.VisibleTexts())
			texts.Add(text.Replace("\n", " / "));
		string screen = string.Join(" | ", texts).Replace("\0", "");
		if (screen == lastScreen)
			return;
		lastScreen = screen;
		Console.WriteLine(screen.Length == 0 ? "[screen]" : "[screen] " + screen);
	}

	static bool Number(string s, out float value)
	{
		return float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out value);
	}

	static bool Key(string s, out KeyCode key)
	{
		return Enum.TryParse(s, true, out key) && !int.TryParse(s, out _);
	}
}
