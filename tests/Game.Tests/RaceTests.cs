// Race part: setup and countdown, positions and finish, HUD, timer and its demo, chase camera, pause and
// confirm, results screens.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RaceTests
{
	/// <summary>
	/// Race loads the named scene and runs one frame so the scene's objects exist, then returns its
	/// gameController; the cast of a null lookup gives null, so a scene without one fails at the
	/// first member access.
	/// </summary>
	static gameController Race(string scene)
	{
		Play.Scene(scene);
		Engine.RunFrame();
		return (gameController)Object.FindObjectOfType(typeof(gameController));
	}

	/// <summary>
	/// The countdown steps and other race messages are read back from this HUD label.
	/// </summary>
	static string Message(gameController gc) { return gc.theInGameUI.messageLbl.text; }

	/// <summary>
	/// renderer.materials hands back per-renderer copies whose names carry an extra suffix, so the
	/// paint is matched by name prefix; Color.clear is returned when no material matches.
	/// </summary>
	static Color Paint(main_car_controller car)
	{
		CarColor color = car.GetComponentInChildren<CarColor>();
		foreach (Material m in color.renderer.materials)
			if (m.name.StartsWith(color.materialToLookFor.name)) return m.color;
		return Color.clear;
	}

	// ---- setup and countdown ----

	[Fact]
	public void GridIsSpawnedThenCountdownStartsEveryCar()
	{
		gameController gc = Race("race_track1");
		// The race runs at 1.1 times game speed, compared to three decimal places because
		// timeScale is a float.
		Assert.Equal(1.1f, Time.timeScale, 3);
		// Slot 0 of the list is the player's car and slots 1 to 5 are the AI cars checked below.
		Assert.Equal(6, gc.listOfCarsInRace.Count);
		main_car_controller player = gc.mainCar;
		Assert.Equal("Prefab_Car01(Clone)", player.name);
		Assert.False(player.isAI());
		Assert.Equal(GameObject.Find("trackSpawn5").transform.position.z, player.transform.position.z, 3);
		Color paint = Paint(player);
		// There is no "LocalPlayer 4" here, so slots 1, 2, 3, 4 and 5 expect names[0] to names[4],
		// that is LocalPlayer 0, 1, 2, 3 and 5.
		string[] names = { "LocalPlayer 0", "LocalPlayer 1", "LocalPlayer 2", "LocalPlayer 3", "LocalPlayer 5" };
		for (int i = 1; i < 6; i++)
		{
			main_car_controller ai = (main_car_controller)gc.listOfCarsInRace[i];
			Assert.Equal(names[i - 1], ai.name);
			Assert.True(ai.isAI());
			// Each AI car must be painted differently from the player, compared through the same
			// prefix-matched material.
			Assert.NotEqual(paint, Paint(ai));
		}
		Engine.RunFrame();
		int followers = 0;
		foreach (targetFollower f in Object.FindObjectsOfType(typeof(targetFollower)))
			if (f.name == "RoadPositionCollider(Clone)" && f.transform.position == f.target.position) followers++;
		// After the extra frame exactly five road-position followers sit exactly on their targets.
		Assert.Equal(5, followers);

		string[] steps = { "-", "Get Ready!", "Three", "Two", "One" };
		// Times are seconds since the scene started; each Run advances by the gap to the next
		// step, e.g. 4.2 - 2.8 = 1.4 s from "-" to "Get Ready!".
		float[] at = { 2.8f, 4.2f, 6.0f, 7.4f, 8.8f };
		float now = 0f;
		for (int i = 0; i < steps.Length; i++)
		{
			// Before every step the second car in the list is still standing, with a speed under
			// 1.
			Assert.True(((main_car_controller)gc.listOfCarsInRace[1]).rigidbody.velocity.magnitude < 1f);
			Engine.Run(at[i] - now);
			now = at[i];
			Assert.Equal(steps[i], Message(gc));
		}
		// Two seconds after "One", every AI car must be moving faster than 3.
		Engine.Run(2f);
		foreach (main_car_controller car in gc.listOfCarsInRace)
			if (car.isAI())
				Assert.True(car.rigidbody.velocity.magnitude > 3f);

		// Another car within 20 units makes a respawn spot unsafe, whichever car in the list it is.
		main_car_controller first = (main_car_controller)gc.listOfCarsInRace[1], second = (main_car_controller)gc.listOfCarsInRace[2];
		first.rigidbody.position = new Vector3(1000f, 0f, 1000f);
		// The car stands alone at (1000, 0, 1000), so the spot is safe; moving the next car to 5
		// units away below makes it unsafe.
		Assert.True(gc.isSafeToRespawn(first));
		second.rigidbody.position = new Vector3(1005f, 0f, 1000f);
		Assert.False(gc.isSafeToRespawn(first));
		// A skinned car with two skins, told to take any but the first, takes the last one.
		CarColor skins = first.GetComponentInChildren<CarColor>();
		skins.colorChange = false;
		skins.changeRandom = true;
		// With colour change off and random change on, the car picks a texture rather than a
		// colour; two 1x1 textures give exactly one choice besides index 0.
		skins.textures = new Texture2D[] { new Texture2D(1, 1), new Texture2D(1, 1) };
		// The reroll once could spin forever; the wait bounds it, so a hang fails instead of stalling the run.
#pragma warning disable xUnit1031
		Assert.True(System.Threading.Tasks.Task.Run(() => first.SetCarCoverIndexExcept(0)).Wait(5000));
#pragma warning restore xUnit1031
		// The chosen texture is read from the shared material's _MainTex slot, where index 1 is
		// expected.
		Assert.Same(skins.textures[1], skins.renderer.sharedMaterial.GetTexture("_MainTex"));
		// Paint on an object with no renderer of its own is looked for without a fault.
		List<string> log = Play.Logged(() => { new GameObject("Shell").AddComponent<CarColor>().materialToLookFor = new Material("paint"); Engine.RunFrame(); });
		// Only the log of that one frame is checked, for any line naming an exception.
		Assert.DoesNotContain(log, l => l.Contains("Exception"));
	}

	// ---- positions, laps and finish ----

	[Fact]
	public void StandingPlayerFallsToLastPlace()
	{
		gameController gc = Race("race_track1");
		Engine.Run(14f);
		// Fourteen seconds in, with no input, the player's car is sixth of six both in the HUD
		// position and in the per-car ranking.
		Assert.Equal(6, gc.getLocalPlayerRacePosition());
		Assert.Equal(6, gc.getRacePosition(gc.mainCar));
		main_car_controller a = (main_car_controller)gc.listOfCarsInRace[1], b = (main_car_controller)gc.listOfCarsInRace[2];
		// A car is ahead with more laps, or on the same lap with a higher node; when b is ahead or
		// they tie, nothing is asserted.
		bool aAhead = a.getCurrentLap() > b.getCurrentLap() || (a.getCurrentLap() == b.getCurrentLap() && a.getNode() > b.getNode());
		if (aAhead)
			Assert.True(gc.getRacePosition(a) < gc.getRacePosition(b));
	}

	[Fact]
	public void PlayersFinishHandsTheResultOnAndTurnsTheCarToAI()
	{
		gameController gc = Race("race_track2");	// on its own: the second level of the career list
		UserManager user = (UserManager)Object.FindObjectOfType(typeof(UserManager));
		Engine.Run(12f);
		// alarmDone ends the player's race: the race is marked done and the car is handed to the
		// AI.
		gc.mainCar.alarmDone();
		Assert.True(gc.raceIsDone);
		Assert.True(gc.mainCar.isAI());
		Assert.Equal(1, gc.getLocalPlayerRacePosition());	// first in the finish order
		// The finish order and the live place disagree here: the HUD reports 1 while the level
		// manager was told 6.
		Assert.Equal(6, user.finalPosition);				// the live place told to the level manager
		Assert.True(user.finalTime > 2000);
		// The finish place is stored in PlayerPrefs under the career key for this level.
		Assert.Equal(1, PlayerPrefs.GetInt("_CareerTopPos_1_1"));
		Assert.Equal(1, user.currentactivetrack);
	}

	// ---- HUD ----

	[Fact]
	public void HudShowsSpeedGearNitroLapsAndTheFinishScreens()
	{
		gameController gc = Race("race_track1");
		inGameUI hud = gc.theInGameUI;
		main_car_controller car = gc.mainCar;
		Engine.Run(9f);
		// The z angle is shifted by 16 and wrapped into 0..360, so the range allows -16 to 19.3
		// degrees; e.g. 350 becomes 366, wraps to 6 and passes.
		float tilt = Mathf.Repeat(hud.messageLbl.transform.eulerAngles.z + 16f, 360f);
		Assert.InRange(tilt, 0f, 35.3f);
		Assert.Contains("[gaugePointer]", Engine.GuiDrawn);

		// Driving fills the nitro bar; Space spends it on a boost past the car's top speed.
		Engine.SetAxis("Accelerate", 1f);
		Engine.Run(10f);
		// Ten seconds of full throttle fill the nitro bar to exactly 1 and start its emitter.
		Assert.Equal(1f, hud.nitroSlider.sliderValue);
		Assert.True(hud.nitroEmitter.emit);
		// The speed before the boost is kept so the boost can be measured against it.
		float top = car.theInputSpeed;
		Engine.PressKey(KeyCode.Space);
		Engine.Run(1f);
		Assert.True(hud.nitroSlider.sliderValue < 0.2f);
		Assert.False(hud.nitroEmitter.emit);
		Assert.True(car.theInputSpeed > top + 5f, car.theInputSpeed + " after " + top);
		// Shift puts the car, far off the track by now, back at the check point it passed last.
		Engine.PressKey(KeyCode.LeftShift);
		Engine.RunFrame();
		ArrayList checks = gc.checkPoints.GetAllWaypoints();
		// The last passed check point is the one before the car's node; adding the count keeps the
		// index positive, e.g. node 0 of 12 gives (0 + 12 - 1) % 12 = 11.
		Transform passed = (Transform)checks[(car.getNode() + checks.Count - 1) % checks.Count];
		Assert.InRange(Vector3.Distance(car.transform.position, passed.position), 0f, 2f);

		// The first lap is timed and saved as the level's best, which the HUD's timer shows.
		car.setAIControl(true);
		// The AI drives until lap 2 begins, capped at 2400 frames so a car that never completes
		// the lap ends the loop.
		for (int frame = 0; frame < 60 * 40 && car.getCurrentLap() < 2; frame++)
			Engine.RunFrame();
		car.setAIControl(false);
		Engine.RunFrame();
		int best = Play.Find<levelManager>().GetBestLapTime();
		Assert.InRange(best, 15000, 60000);
		Assert.StartsWith("2", hud.lapLbl.text);
		// The timer label must end with the best lap formatted by the HUD's own formatter.
		Assert.EndsWith(hud.GetFormattedTime(best), hud.timerLbl.text);

		// The first name added to the results takes place 1.
		Assert.Equal(1, hud.addPlayerToResults("Mad_Max"));
		car.setDriverName("Racer");
		car.alarmDone();		// the player's car stops reporting to the HUD
		gc.setSpeed(30f, 3, 30);
		Engine.RunFrame();
		// The label shows 51 for a speed of 30, so the HUD converts the value before showing it.
		Assert.Equal("51", hud.speedLbl.text);
		Assert.Equal("3", hud.gearLbl.text);

		hud.nowReadyToShowResults();
		// Panels swap only after a short wait, hence the 0.2 s run before checking.
		Engine.Run(0.2f);
		Assert.False(hud.inGamePanel.activeSelf);
		Assert.True(hud.winPanel.activeSelf);
		// Menu state 2 hides the win panel and shows the lost panel instead.
		hud.setMenuState(2);
		Engine.RunFrame();
		Assert.False(hud.winPanel.activeSelf);
		Assert.True(hud.lostPanel.activeSelf);
		List<string> rows = new List<string>(Engine.GuiDrawn);
		Assert.Contains(rows, r => r.StartsWith("1") && r.EndsWith("Mad_Max"));
		Assert.Contains(rows, r => r.StartsWith("2") && r.EndsWith("Racer"));
		// Exactly six drawn rows start with a digit, one per place in the six-car race.
		Assert.Equal(6, rows.FindAll(r => r.Length > 0 && char.IsDigit(r[0])).Count);
	}

	// ---- timer and its demo ----

	[Fact]
	public void DemoTimersRunStopAndResetByClick()
	{
		Play.Scene("controller");
		Engine.Run(1f);
		timer[] timers = GameObject.Find("controller").GetComponentsInChildren<timer>();
		// Timer 0 starts on its own; one second at 1.1x gives about 1100, while timer 1 waits for
		// its Start button.
		Assert.InRange(timers[0].GetTime(), 1000, 1120);		// running from Start, 1.1x real time
		Assert.Equal(0, timers[1].GetTime());
		Assert.Equal(1, timers[0].GetHours());
		Assert.Equal(9, timers[0].GetMinutes());
		// Click coordinates are the demo's GUI button positions; two seconds at 1.1x gives about
		// 2200.
		Engine.Click(230, 270);	// total: Start
		Engine.Run(2f);
		Assert.InRange(timers[1].GetTime(), 2100, 2220);
		Engine.Click(295, 270);	// total: Stop
		Engine.Run(1f);
		// The value read after Stop must not change over another second.
		int stopped = timers[1].GetTime();
		Engine.Run(1f);
		Assert.Equal(stopped, timers[1].GetTime());
		Engine.Click(360, 270);	// total: Reset
		Engine.RunFrame();
		Assert.Equal(0, timers[1].GetTime());
	}

	[Fact]
	public void CountdownAlarmsOnceAndStopsAtZero()
	{
		Play.Scene("controller");
		Engine.RunFrame();
		timer countdown = GameObject.Find("controller").GetComponentsInChildren<timer>()[0];
		// A 2 s countdown run for 3 s must log its alarm exactly once and hold at 0 rather than
		// going negative.
		countdown.SetCountdownTime(2f);
		List<string> log = Play.Logged(() => Engine.Run(3f));
		Assert.Single(log.FindAll(l => l.Contains("The timer is done!")));
		Assert.Equal(0, countdown.GetSeconds());
		countdown.ResetTimer();
		log = Play.Logged(() => Engine.Run(0.5f));
		Assert.Empty(log.FindAll(l => l.Contains("The timer is done!")));
		// After the reset the countdown runs again and, 0.5 s in, the seconds reading is 1.
		Assert.Equal(1, countdown.GetSeconds());
	}

	// ---- chase camera ----

	[Fact]
	public void CameraFollowsTheCarAndCyclesItsSavedViews()
	{
		gameController gc = Race("race_track1");
		Engine.Run(10f);
		Transform cam = gc.mainCam.transform, car = gc.mainCar.transform;
		float distance = Vector3.Distance(cam.position, car.position);
		Assert.InRange(distance, 3f, 16f);
		// A dot product above 0.8 keeps the car within about 37 degrees of the camera's forward
		// direction.
		Assert.True(Vector3.Dot(cam.forward, (car.position - cam.position).normalized) > 0.8f);
		Assert.InRange(gc.mainCam.camera.fieldOfView, 30f, 60f);

		UICamera.Press("CameraButton");
		// Each accepted press advances the view index saved in PlayerPrefs.
		Assert.Equal(1, PlayerPrefs.GetInt(jg.HT()));
		UICamera.Press("CameraButton");	// within half a second: ignored
		Assert.Equal(1, PlayerPrefs.GetInt(jg.HT()));
		Engine.Run(0.6f);
		UICamera.Press("CameraButton");
		Engine.RunFrame();
		// The view with index 2 parents the camera under GlassCamara, itself a child of the car.
		Assert.Equal(2, PlayerPrefs.GetInt(jg.HT()));
		Assert.Equal("GlassCamara", cam.parent.name);
		Assert.Same(car, cam.parent.parent);

		Engine.LoadScene("race_track1");	// the next race starts in the saved view
		Engine.Run(10f);
		gc = (gameController)Object.FindObjectOfType(typeof(gameController));
		Assert.Equal("GlassCamara", gc.mainCam.transform.parent.name);
	}

	[Fact]
	public void PlayersWreckShakesTheCamera()
	{
		gameController gc = Race("race_track1");
		Engine.Run(12f);
		// wobbleStrength is private, so it is read through reflection.
		System.Reflection.FieldInfo shake = typeof(car_cam).GetField("wobbleStrength", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
		car_cam cam = gc.mainCam.GetComponent<car_cam>();
		Assert.True((float)shake.GetValue(cam) < 1f);
		// A hand-built collision with relative speed 40 along z stands in for a hard hit against a
		// box collider.
		Collision hit = new Collision { m_relativeVelocity = new Vector3(0f, 0f, 40f), m_collider = GameObject.Find("trackSpawn1").AddComponent<BoxCollider>() };
		gc.mainCar.gameObject.SendMessage("OnCollisionEnter", hit);
		// The hit must raise the shake from under 1 to above 1.1.
		Assert.True((float)shake.GetValue(cam) > 1.1f);
	}

	// ---- pause and confirm ----

	[Fact]
	public void PauseStopsTheRaceAndItsMenuResumesOrRestarts()
	{
		gameController gc = Race("race_track1");
		Engine.Run(10f);
		timer clock = gc.mainCar.GetComponent<timer>();
		Play.Press("PauseButton");
		// Pausing sets timeScale to 0, which also freezes the car's race timer.
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("MAIN_MENU_RESTART", UILabel.VisibleTexts());
		int paused = clock.GetTime();
		Engine.Run(1f);
		Assert.Equal(paused, clock.GetTime());
		Play.Press("MenuNext");
		// The pause menu starts on Resume; MenuNext moves to Restart, which asks for confirmation.
		Play.Press("MenuSelect");	// Restart
		Assert.Equal("Do you really want to restart?", gc.popupMsg.messageLabel.text);
		Engine.Run(0.3f);	// the popup's buttons take presses a quarter second after they show
		// UICamera.Press returns whether the press reached a button; "No" closes the popup and
		// restores the 1.1 timeScale.
		Assert.True(UICamera.Press("No"));
		Assert.False(gc.popupMsg.popupWindow.activeSelf);
		Assert.Equal(1.1f, Time.timeScale, 3);
		Play.Press("MenuPrevious");
		Play.Press("MenuSelect");	// Resume
		Assert.Null(GameObject.Find("PausePanel"));
		Engine.Run(1f);
		// One second after resuming, the clock has gained more than 1000, about 1100 at 1.1x.
		Assert.True(clock.GetTime() > paused + 1000);

		Play.Press("PauseButton");
		Engine.Run(0.3f);	// the strip's buttons take presses a quarter second after they show
		Play.Press("MenuNext");
		Play.Press("MenuSelect");
		Engine.Run(0.3f);
		UICamera.Press("Yes");
		Engine.Run(0.5f);
		// Confirming with Yes reloads the same level, so a new gameController replaces the old
		// one.
		Assert.Equal("race_track1", Application.loadedLevelName);
		Assert.NotSame(gc, Object.FindObjectOfType(typeof(gameController)));
	}

	// ---- results, XP and unlock screens ----

	static List<string> Advance()
	{
		// Advance presses the Fire 1 key to move the results screen to its next page, waits 1.1 s
		// for it, and returns what was drawn.
		Engine.PressKey(KeyCode.LeftControl);	// Fire 1
		Engine.Run(1.1f);
		return new List<string>(Engine.GuiDrawn);
	}

	[Fact]
	public void WinnerGainsXpLevelsUpUnlocksThenGoesToLevelSelect()
	{
		Play.Scene("resultsScreenMenuController");
		UserManager user = (UserManager)Object.FindObjectOfType(typeof(UserManager));
		user.finalPosition = 1;
		user.score = 500;
		user.SetUnlockTrack(2);
		user.SetUnlockCar(4);
		Engine.Run(1.1f);
		Assert.Contains("Professional Racer", Engine.GuiDrawn);
		Assert.Contains("500", Engine.GuiDrawn);
		// First place with a score of 500 shows the title and score and sets the XP to 0.35.
		Assert.Equal(0.35f, user.currentXP, 3);

		Assert.Contains("You gained XP!", Advance());
		int level = user.playerLevel;
		// Forcing the XP to 1.2 makes the level rise by one within two seconds, and the car unlock
		// is announced.
		user.currentXP = 1.2f;
		Engine.Run(2f);
		Assert.Equal(level + 1, user.playerLevel);
		Assert.Contains("NEW CAR UNLOCKED", Engine.GuiDrawn);

		Assert.Contains("Unlocked new track", Advance());
		Assert.Contains(2, user.unlockedTracks.ToArray());
		Assert.Contains("RECEIVED A NEW CAR", Advance());
		// The pages apply the unlocks set before the screen opened: track 2, then car 4.
		Assert.Contains(4, user.unlockedCars.ToArray());
		List<string> log = Play.Logged(() => Advance());
		// After the last page the screen loads the level select scene, seen as a LoadLevel line in
		// the log.
		Assert.Contains("LoadLevel(" + GlobalVariables.level_select_scene, log);
	}

	[Fact]
	public void ResultsOpenedWithoutTheManagersMakeThemFromTheirPrefabs()
	{
		List<string> log = Play.Logged(() =>
		{
			Play.Scene("GameHUD");
			resultsScreenMenuController results = new GameObject("ResultsScreen").AddComponent<resultsScreenMenuController>();
			results.gameObject.AddComponent<AudioSource>();
			results.levelManagerPrefab = (GameObject)Resources.Load("FrontEnd/LevelManager");
			results.userManagerPrefab = (GameObject)Resources.Load("FrontEnd/RaceManagers");
			Engine.Run(0.5f);
		});
		Assert.DoesNotContain(log, l => l.Contains("Exception"));
		Assert.NotNull(Play.Find<UserManager>());
		Assert.Contains("Player Results", Engine.GuiDrawn);
		Assert.Contains("00:00:00", Engine.GuiDrawn);
	}

	[Fact]
	public void APlaceBelowFirstSkipsTheCarUnlock()
	{
		Play.Scene("resultsScreenMenuController");
		((UserManager)Object.FindObjectOfType(typeof(UserManager))).finalPosition = 3;
		// From third place the screen skips the car page, so two advances reach level select.
		Engine.Run(1.1f);
		Advance();
		List<string> log = Play.Logged(() => { Advance(); Engine.Run(0.5f); });
		Assert.Contains("LoadLevel(" + GlobalVariables.level_select_scene, log);
	}
}
