// The splash screen (scene 0) loads the main menu (scene 1) after its 3 seconds, or at once on any key.
using UnityEngine;
using Xunit;

public class SplashScreenTests
{
	[Fact]
	public void LoadsMainMenuAfterThreeSeconds()
	{
		Play.Scene("splash");
		Engine.Run(2.9f);
		Assert.Equal("splash", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("mainMenu", Application.loadedLevelName);
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void LoadsMainMenuAtOnceOnAnyKey()
	{
		Play.Scene("splash");
		Engine.Run(0.5f);
		Assert.Equal("splash", Application.loadedLevelName);
		Engine.PressKey(KeyCode.A);
		Engine.RunFrame();
		Assert.Equal("mainMenu", Application.loadedLevelName);
	}
}
