// Test helper: a fresh engine with the game's scenes, playing from a scene.
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>Resets the engine, keeps PlayerPrefs in a fresh temp file (or in prefs, for a next run of the game),
	/// registers the scenes and loads one.</summary>
	public static void Scene(string name, string prefs = null)
	{
		Engine.Reset();
		Engine.PrefsPath = prefs ?? Path.Combine(Path.GetTempPath(), "game-tests-" + Path.GetRandomFileName() + ".txt");
		Scenes.RegisterAll();
		Engine.LoadScene(name);
	}

	public static T Find<T>() where T : Object
	{
		return (T)Object.FindObjectOfType(typeof(T));
	}

	/// <summary>The lines the engine printed (Debug lines, logged exceptions) while run ran.</summary>
	public static List<string> Logged(System.Action run)
	{
		List<string> lines = new List<string>();
		System.Action<string> was = Engine.Output;
		Engine.Output = lines.Add;
		try { run(); }
		finally { Engine.Output = was; }
		return lines;
	}

	/// <summary>A press on the UI object of that name, then a frame.</summary>
	public static void Press(string name)
	{
		Assert.True(UICamera.Press(name), name);
		Engine.RunFrame();
	}
}
