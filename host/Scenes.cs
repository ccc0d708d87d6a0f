// The scenes and resources of the game, built in code as Unity's scene and prefab files would hold them.
using UnityEngine;

/// <summary>
/// Registers every scene in build order (index = registration order) and every resource.
/// One method per scene; missing art is a blank placeholder.
/// </summary>
public static class Scenes
{
	public static void RegisterAll()
	{
		RegisterResources();

		// Build order: the index is the order of registration.
		Engine.RegisterScene("splash", Splash);     // 0
		Engine.RegisterScene("mainMenu", MainMenu); // 1
	}

	/// <summary>Resources.Load / LoadAll paths (prefab builders, placeholder clips, text assets).</summary>
	static void RegisterResources()
	{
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

	// Scene 1: the main menu. Empty until the main-menu issue fills it.
	static void MainMenu()
	{
		MainCamera();
	}
}
