// The music part: the placeholder clips of the MusicSources folder, the menu-music and MusicPlayer prefabs,
// and the "MusicPlayer" scene (the player with its media buttons and the song-info slide).
using UnityEngine;

public static partial class Scenes
{
	/// <summary>Placeholder tracks, named "Artist - Title" as MusicPlayer splits them, with their lengths in seconds.</summary>
	static readonly string[] MusicTracks = { "Artist 1 - Title 1", "Artist 2 - Title 2", "Artist 3 - Title 3", "Artist 4 - Title 4" };
	static readonly float[] MusicLengths = { 12f, 15f, 20f, 25f };

	static partial void RegisterMusic()
	{
		for (int i = 0; i < MusicTracks.Length; i++)
		{
			AudioClip clip = Clip(MusicTracks[i], MusicLengths[i]);
			Engine.RegisterResource("MusicSources/" + MusicTracks[i], () => clip);
		}
		// The menu track, looped while the menus run.
		Engine.RegisterResource("MenuMusic", () =>
		{
			GameObject go = new GameObject("MenuMusic");
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = Clip("Menu Theme", 60f);
			source.loop = true;
			return go;
		});
		// The music player for the menus (a root object of its own, kept across loads with its menu track).
		Engine.RegisterResource("MusicPlayer", () =>
		{
			GameObject go = new GameObject("MusicPlayer");
			AddMusicPlayer(go);
			return go;
		});
		Engine.RegisterScene("MusicPlayer", MusicPlayerScene);
	}

	/// <summary>Puts the player on an object: its audio source, the menu-track prefab and the artist/title display.</summary>
	static MusicPlayer AddMusicPlayer(GameObject go)
	{
		go.AddComponent<AudioSource>();
		MusicPlayer player = go.AddComponent<MusicPlayer>();
		player.menuMusicPrefab = (GameObject)Resources.Load("MenuMusic");
		GameObject names = new GameObject("SongNames");
		names.transform.parent = go.transform;
		player.namesDisplay = names;
		player.artistText = MusicText(names, "Artist", 0.12f);
		player.titleText = MusicText(names, "Title", 0.08f);
		return player;
	}

	static GUIText MusicText(GameObject parent, string name, float y)
	{
		GUIText text = Child(parent, name, new Vector3(0.5f, y, 0f)).AddComponent<GUIText>();
		text.fontSize = 20;
		return text;
	}

	// The music player on the main camera (where SliderControl looks for it), the song-info slide below the
	// screen, and a button for each of the player's calls.
	static void MusicPlayerScene()
	{
		GameObject cam = MainCamera();
		AddMusicPlayer(cam);

		GameObject info = new GameObject("SongInfoSlide");
		info.transform.position = new Vector3(0f, -0.5f, 0f);
		SliderControl slider = info.AddComponent<SliderControl>();
		slider.artistTxt = MusicText(info, "SlideArtist", 0f);
		slider.songTitleTxt = MusicText(info, "SlideTitle", 0f);

		foreach (string call in new[] { "PlayMenu", "PlayInGame", "NextItem", "PreviousItem", "Pause", "Play", "Stop" })
			Button(null, call, cam, call);
		Button(null, "SongInfo", info, "DoSlide");
	}
}
