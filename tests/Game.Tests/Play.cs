// Test helper: a fresh engine with the game's scenes, playing from a scene.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play
{
	/// <summary>Resets the engine, keeps PlayerPrefs in a fresh temp file, registers the scenes and loads one.</summary>
	public static void Scene(string name)
	{
		Engine.Reset();
		Engine.PrefsPath = Path.Combine(Path.GetTempPath(), "game-tests-" + Path.GetRandomFileName() + ".txt");
		Scenes.RegisterAll();
		Engine.LoadScene(name);
	}
}
