// The music player (MusicPlayer) and the song-info slide (SliderControl), run in the "MusicPlayer" scene through
// its media buttons.
using UnityEngine;
using Xunit;

public class MusicTests
{
	static MusicPlayer Start()
	{
		Play.Scene("MusicPlayer");
		// The media buttons ignore presses for their first quarter second, so this wait lets each
		// test drive the player at once by pressing buttons by name.
		Engine.Run(0.3f);	// the media buttons take presses a quarter second after they show
		return (MusicPlayer)Object.FindObjectOfType(typeof(MusicPlayer));
	}

	[Fact]
	public void MenuTrackStartsInTheMainMenuAndIsKeptAcrossLoadsWithoutStacking()
	{
		Play.Scene("mainMenu");
		Engine.Run(2.1f);
		MusicPlayer player = (MusicPlayer)Object.FindObjectOfType(typeof(MusicPlayer));
		GameObject menu = player.menuMusic;
		Assert.True(menu.audio.isPlaying);
		// The race hands the player on by a hidden tag (blank here), so the menu track plays on.
		Engine.LoadScene("race_track1");
		Engine.Run(0.5f);
		Assert.True(menu != null && menu.audio.isPlaying);
		Engine.LoadScene("mainMenu");
		Engine.Run(2.1f);
		// Counting every AudioSource that holds the menu clip shows that coming back to the menu
		// reuses the kept track and adds no second copy.
		Assert.Single(System.Array.FindAll((AudioSource[])Object.FindObjectsOfType(typeof(AudioSource)), a => a.clip == menu.audio.clip));
	}

	[Fact]
	public void InGamePlayShufflesWithoutRepeatsShowsTheTitleAndMovesOnAtTheEnd()
	{
		MusicPlayer player = Start();
		Play.Press("PlayMenu");
		GameObject menu = player.menuMusic;
		Play.Press("PlayInGame");
		Engine.Run(0.6f);
		// A destroyed Unity object compares equal to null, so this checks that starting in-game
		// play destroyed the menu track.
		Assert.True(menu == null);
		Assert.True(player.audio.isPlaying);
		Assert.Same(player.CurrentItem.Clip, player.audio.clip);
		Assert.Equal(player.CurrentItem.Title, player.titleText.text);
		Assert.True(player.namesDisplay.activeSelf);
		// Three seconds on, the title display has been hidden again.
		Engine.Run(3f);
		Assert.False(player.namesDisplay.activeSelf);

		// HashSet.Add returns false for a name already in the set, so each of the three later
		// tracks must differ from every track heard before it.
		System.Collections.Generic.HashSet<string> heard = new System.Collections.Generic.HashSet<string> { player.CurrentItem.Name };
		// Each wait is the time left in the current clip plus a tenth of a second. For example, a
		// 180 s clip at 30 s runs 150.1 s, just past its end.
		for (int i = 1; i < 4; i++)
		{
			// The track runs to its end and the next one starts.
			Engine.Run(player.CurrentItem.Clip.length - player.audio.time + 0.1f);
			Assert.True(heard.Add(player.CurrentItem.Name));
			Assert.True(player.audio.isPlaying);
		}
	}

	[Fact]
	public void InOrderNextPreviousSetItemPausePlayAndStop()
	{
		MusicPlayer player = Start();
		player.shuffle = false;
		// Items are named "Artist - Title". With shuffle off, NextItem and PreviousItem step
		// through the list in order.
		player.SetCurrentItem("Artist 2 - Title 2");
		Engine.RunFrame();
		Assert.Equal("Title 2", player.titleText.text);
		Assert.True(player.audio.isPlaying);
		Play.Press("NextItem");
		Assert.Equal("Title 3", player.CurrentItem.Title);
		Play.Press("PreviousItem");
		Play.Press("PreviousItem");
		Play.Press("PreviousItem");
		// From Title 3, three steps back pass Title 2 and Title 1 and wrap to Title 4. One step on
		// from Title 4 then wraps to Title 1.
		Assert.Equal("Title 4", player.CurrentItem.Title);
		Play.Press("NextItem");
		Assert.Equal("Title 1", player.titleText.text);

		Engine.Run(1f);
		Play.Press("Pause");
		float at = player.audio.time;
		Engine.Run(1f);
		Assert.True(player.IsPaused);
		Play.Press("Play");
		Assert.True(player.audio.isPlaying);
		// Play resumes where Pause stopped: a second went by, yet the clip time is at most a tenth
		// of a second past the paused time.
		Assert.True(player.audio.time >= at && player.audio.time < at + 0.1f);
		Play.Press("Stop");
		Assert.False(player.audio.isPlaying);
		Assert.Equal(0f, player.audio.time);
	}

	[Fact]
	public void VolumeComesFromTheSoundManagerAndZeroKeepsTheTrackPaused()
	{
		MusicPlayer player = Start();
		Play.Press("PlayMenu");
		SoundManager.instance.SetMUSICVOL(0.5f);
		Assert.Equal(0.5f, player.audio.volume);
		Assert.Equal(0.5f, player.menuMusic.audio.volume);
		// With ignoreListenerVolume set, the listener-wide volume does not scale the music, so
		// only the music volume applies to it.
		Assert.True(player.audio.ignoreListenerVolume);

		Play.Press("PlayInGame");
		Engine.Run(0.6f);
		SoundManager.instance.SetMUSICVOL(0f);
		Play.Press("Pause");
		Play.Press("Play");
		// With the music volume at zero, Play leaves the track paused.
		Assert.True(player.IsPaused);
	}

	[Fact]
	public void SongInfoSlidesInThenOut()
	{
		MusicPlayer player = Start();
		Play.Press("PlayMenu");
		Play.Press("PlayInGame");
		Engine.Run(0.6f);
		Play.Press("SongInfo");
		SliderControl slider = (SliderControl)Object.FindObjectOfType(typeof(SliderControl));
		Assert.Equal(player.CurrentItem.Title, slider.songTitleTxt.text);
		Engine.Run(1.1f);
		Assert.Equal(0f, slider.transform.position.y, 2);
		Engine.Run(0.8f);
		Assert.Equal(0f, slider.transform.position.y, 2);
		Engine.Run(2.2f);
		// The slide reaches y 0 about a second after the press, holds there at least 0.8 s more,
		// and is back at -0.5 about four seconds after the press.
		Assert.Equal(-0.5f, slider.transform.position.y, 2);
	}
}
