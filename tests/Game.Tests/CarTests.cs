// The car (main_car_controller) on the test-drive scene's flat ground and waypoint loop, and its physics helpers.
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class CarTests
{
	[Fact]
	public void CarSelectSavesTheChoiceThatTheRaceSpawns()
	{
		Play.Scene("braremex_carselectScene");
		Engine.Run(1.1f);
		Transform team = GameObject.Find("MyTeam").transform;
		Assert.Equal("Car4(Clone)", team.GetChild(0).name);
		// Next car, the next paint, then the gearbox to manual.
		Engine.SetAxis("CarSteer", 1f);
		Engine.RunFrame();
		Engine.SetAxis("CarSteer", 0f);
		Engine.Run(0.6f);
		Engine.SetAxis("Accelerate", 1f);
		Engine.RunFrame();
		Engine.SetAxis("Accelerate", 0f);
		Engine.Run(0.6f);
		Engine.PressKey(KeyCode.LeftShift);
		Engine.Run(0.5f);
		Transform preview = team.GetChild(0);
		Assert.Equal("Car1(Clone)", preview.name);
		Assert.Null(preview.GetComponent("main_car_controller"));
		Assert.Null(preview.rigidbody);
		Assert.Equal("MANUAL", GameObject.Find("AutoLabel").GetComponent<UILabel>().text);
		Assert.Equal(new[] { 1, 1, 0 }, new[] { PlayerPrefs.GetInt("CarType"), PlayerPrefs.GetInt("Col"), PlayerPrefs.GetInt("CarTypeAuto") });

		// The race spawns that car in that paint, with the manual gearbox: held in first gear it stays slow
		// until its gear actions shift.
		Engine.LoadScene("race_track1");
		Engine.Run(0.1f);
		gameController race = (gameController)Object.FindObjectOfType(typeof(gameController));
		GameObject player = race.getPlayer();
		Assert.Equal("Prefab_Car01(Clone)", player.name);
		Material[] paint = player.GetComponentInChildren<CarColor>().GetComponent<Renderer>().sharedMaterials;
		Assert.Equal(Color.black, paint[paint.Length - 1].color);
		Engine.SetAxis("Accelerate", 1f);
		Engine.Run(11f);
		main_car_controller car = (main_car_controller)player.GetComponent("main_car_controller");
		Assert.InRange(car.theInputSpeed, 5f, 19f);
		Engine.PressKey(KeyCode.E);
		Engine.RunFrame();
		Engine.PressKey(KeyCode.E);
		Engine.RunFrame();
		Engine.PressKey(KeyCode.Q);
		Engine.Run(4f);
		Assert.Equal("2", race.theInGameUI.gearLbl.text);
		Assert.True(car.theInputSpeed > 25f);

		// With no instructions to show, Submit on the career's first race loads the race itself; a
		// preview taken away leaves the picker running.
		List<string> log = Play.Logged(() =>
		{
			Play.Scene("braremex_carselectScene");
			Engine.Run(1.1f);
			Play.Find<carSelectMenuController>().menuCallback(0);
			Engine.Run(0.6f);
			new GameObject(Helper.PARAMETER_LEVELITEMS);   // the levels as the track picker has them
			Play.Find<levelManager>().parseLevels(false);
			Play.Find<UserManager>().SetLevel(1);
			Play.Find<MainMenuManager>().gameInstructions = null;
			Engine.PressKey(KeyCode.Return);
			Engine.Run(3f);
		});
		Assert.DoesNotContain(log, l => l.Contains("Exception"));
		Assert.Equal("race_track1", Application.loadedLevelName);
	}


	static main_car_controller Car(string name)
	{
		return (main_car_controller)GameObject.Find(name).GetComponent("main_car_controller");
	}

	[Fact]
	public void PlayerCarDrivesForwardUnderThrottleAndTurnsWithSteering()
	{
		Play.Scene("main_car_controller");
		Transform car = Car("Player car").transform;
		Engine.Run(1f);
		// Resting on its four wheels' suspension, level.
		Assert.InRange(car.position.y, 0.3f, 1.3f);
		Assert.True(car.up.y > 0.99f);
		Assert.Equal(-12.81f, Physics.gravity.y, 3);
		Vector3 start = car.position;
		Engine.SetAxis("Accelerate", 1f);
		Engine.Run(3f);
		Vector3 moved = car.position - start;
		Assert.True(Vector3.Dot(moved, Vector3.right) > 15f, "forward " + moved);
		Assert.InRange(moved.z, -0.5f, 0.5f);
		Assert.InRange(car.eulerAngles.y, 89f, 91f);
		Engine.SetAxis("CarSteer", 1f);
		Engine.Run(1f);
		Assert.InRange(car.eulerAngles.y, 120f, 250f);
		Assert.True(car.up.y > 0.9f);

		// A wheel reaches down by its own radius and pushes with its own spring force.
		GameObject pad = GameObject.CreatePrimitive(PrimitiveType.Cube);
		pad.layer = 8;
		pad.transform.position = new Vector3(500f, -0.5f, 500f);
		pad.transform.localScale = new Vector3(40f, 1f, 40f);
		Engine.RunFrame();
		wheel big = Wheel("Big", new Vector3(500f, 1.5f, 500f), 450f, 1f);
		wheel soft = Wheel("Soft", new Vector3(490f, 1f, 500f), 450f, 0.46f);
		wheel stiff = Wheel("Stiff", new Vector3(510f, 1f, 500f), 900f, 0.46f);
		foreach (wheel w in new wheel[] { big, soft, stiff })
			w.updateWheelPhysics();
		Assert.True(big.isDown());
		Engine.RunFrame();
		Assert.True(GameObject.Find("Stiff").rigidbody.velocity.y > GameObject.Find("Soft").rigidbody.velocity.y);
	}

	static wheel Wheel(string name, Vector3 at, float force, float radius)
	{
		GameObject body = new GameObject(name);
		body.AddComponent<Rigidbody>();
		body.transform.position = at;
		GameObject mesh = new GameObject(name + "Mesh");
		mesh.transform.position = at;
		return new wheel(body, mesh, 0.5f, force, 150f, radius);
	}

	[Fact]
	public void AiCarPassesItsWaypointsInOrderAndCountsALap()
	{
		Play.Scene("main_car_controller");
		main_car_controller ai = Car("AI car");
		List<int> nodes = new List<int>();
		for (int frame = 0; frame < 60 * 40 && ai.getCurrentLap() < 2; frame++)
		{
			Engine.RunFrame();
			if (ai.getNode() >= 0 && (nodes.Count == 0 || nodes[nodes.Count - 1] != ai.getNode()))
				nodes.Add(ai.getNode());
		}
		Assert.Equal(2, ai.getCurrentLap());
		Assert.Equal(new[] { 0, 1, 2, 3, 4, 5, 6, 7, 0, 1 }, nodes);
	}

	[Fact]
	public void FlippedCarIsPutBackOnTheTrackAfterTheRespawnDelay()
	{
		Play.Scene("main_car_controller");
		Transform car = Car("Player car").transform;
		Engine.Run(0.5f);
		car.position = new Vector3(20f, 2f, 30f);
		car.rotation = Quaternion.Euler(0f, 0f, 180f);
		Engine.Run(2.5f);
		Assert.True(car.up.y < 0f);
		Engine.Run(1f);
		Assert.True(car.up.y > 0.9f);
		Assert.True(Vector3.Distance(car.position, GameObject.Find("WP0").transform.position) < 3f);
	}

	[Fact]
	public void SpringSwingsAndCrateIsHeldForItsSecondsThenFalls()
	{
		Play.Scene("spring");
		spring s = (spring)Object.FindObjectOfType(typeof(spring));
		Transform crate = GameObject.Find("Crate").transform;
		float lowest = 1f;
		for (int frame = 0; frame < 54; frame++)
		{
			Engine.RunFrame();
			lowest = Mathf.Min(lowest, s.GetSpringPos());
		}
		Assert.Equal(5f, crate.position.y);
		Assert.True(lowest < -0.5f);
		Engine.Run(2f);
		Assert.Equal(0.5f, crate.position.y, 1);
	}
}
