// Track part: waypoints, minimap and radar, traffic on paths, the path-mover demo, damage and crashes.
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TrackTests
{
	static GameObject Find(string name) { return GameObject.Find(name); }

	// ---- track waypoints ----

	[Fact]
	public void WaypointsSitOnTheGroundAndFaceTheNext()
	{
		Play.Scene("Waypoints_Controller");
		Engine.RunFrame();
		Waypoints_Controller wc = Find("Waypoints").GetComponent<Waypoints_Controller>();
		Transform wp0 = wc.GetWaypoint(0), wp1 = wc.GetWaypoint(1), wp3 = wc.GetWaypoint(3);
		Assert.Equal(4, wc.GetAllWaypoints().Count);
		Assert.Equal(1f, wp0.position.y, 3);
		Assert.Equal(4f, wp1.position.y, 3);  // on the hill: its top plus one
		Assert.True(Vector3.Dot(wp0.forward, (wp1.position - wp0.position).normalized) > 0.999f);
		Assert.True(Vector3.Dot(wp3.forward, (wp0.position - wp3.position).normalized) > 0.999f);
		Assert.Same(wp3, wc.GetWaypoint(99));
	}

	[Fact]
	public void NearestWaypointSkipsTheFirstAndRescanFindsNewChildren()
	{
		Play.Scene("Waypoints_Controller");
		Engine.RunFrame();
		Waypoints_Controller wc = Find("Waypoints").GetComponent<Waypoints_Controller>();
		Assert.Equal("WP3", wc.GetNearestWaypoint(new Vector3(0f, 1f, 35f)).name);
		Assert.Equal("WP1", wc.GetNearestWaypoint(new Vector3(10f, 1f, 0f)).name);   // WP0 is nearer but never chosen
		Assert.Equal(1, wc.GetNearestWaypointIndex(new Vector3(10f, 1f, 0f)));

		Transform extra = new GameObject("WP4").transform;
		extra.parent = wc.transform;
		Engine.Run(1f);
		Assert.Equal(4, wc.GetTotal());
		Engine.Run(1f);
		Assert.Equal(5, wc.GetTotal());
	}

	// ---- minimap and radar ----

	[Fact]
	public void MinimapStripFollowsTheWaypointsAndArrowFollowsTarget()
	{
		Play.Scene("Minimap_Builder");
		Engine.RunFrame();
		GameObject route = Find("Minimap_mesh");
		Mesh mesh = route.GetComponent<MeshFilter>().mesh;
		Vector3[] v = mesh.vertices;
		Assert.Equal(10, v.Length);
		Assert.Equal(30, mesh.triangles.Length);
		// WP0 at (0,0) faces +x: its vertices lie 5 either side along z; the loop closes on WP0.
		Assert.Equal(new Vector3(0f, 0f, 5f), v[0]);
		Assert.Equal(new Vector3(0f, 0f, -5f), v[1]);
		Assert.Equal(v[0], v[8]);
		Assert.Equal(v[1], v[9]);
		Assert.Equal(1000f, route.transform.position.y);
		Assert.Equal(9, route.layer);
		Assert.NotNull(route.GetComponent<BoxCollider>());
		Assert.NotNull(route.GetComponent<MeshCollider>());

		Transform player = Find("Player").transform;
		player.position = new Vector3(12f, 3f, -7f);
		player.eulerAngles = new Vector3(20f, 135f, 0f);
		Engine.RunFrame();
		Transform arrow = Find("RadarArrow").transform;
		Assert.Equal(new Vector3(12f, 1004f, -7f), arrow.position);
		Assert.Equal(135f, arrow.eulerAngles.y, 2);
		Assert.Equal(0f, arrow.eulerAngles.x, 2);
	}

	// ---- traffic ----

	static traffic_car[] Cars() { return (traffic_car[])Object.FindObjectsOfType(typeof(traffic_car)); }

	static int Active(string name)
	{
		int n = 0;
		foreach (GameObject go in Object.FindObjectsOfType(typeof(GameObject)))
			if (go.name == name) n++;
		return n;
	}

	[Fact]
	public void TrafficCarsSpawnOnTheGroundAndExplodeOnThePlayer()
	{
		Play.Scene("traffic_manager");
		Engine.Run(0.1f);
		Assert.Equal(6, Cars().Length);
		Assert.Equal(-0.3f, Cars()[0].transform.position.y, 3);

		Engine.SetAxis("Vertical", 1f);
		Engine.Run(2f);
		Assert.Equal(12, Active("Explosion(Clone)"));  // 6 by the truck's trigger zone, 6 by its body
		Assert.Equal(6, Active("Smoke(Clone)"));
		Engine.Run(3f);
		Assert.Equal(0, Active("Explosion(Clone)"));   // back to the pool after 3 s
		Assert.Equal(0, Active("Smoke(Clone)"));
	}

	[Fact]
	public void TrafficCarOnAPathMovesOnTheGroundAndSpinsItsWheels()
	{
		Play.Scene("traffic_manager");
		Engine.Run(0.1f);
		traffic_car car = Cars()[0];
		// What the path message (blank jg name) would do: hand the car's mover its path.
		car.GetComponent<iMove>().SetPath(WaypointManager.PathByName[jg.fM()]);
		float wheel = car.wheelFL_Tran.localEulerAngles.x;
		Engine.Run(1f);
		Assert.Equal(-0.3f, car.transform.position.y, 3);
		Assert.NotEqual(wheel, car.wheelFL_Tran.localEulerAngles.x);
	}

	[Fact]
	public void WaypointManagerKeysPathsByNameWithoutTheControllerName()
	{
		Play.Scene("RuntimeExample");
		GameObject path = new GameObject("LoopWaypoints_Controller");
		path.AddComponent<PathManager>();
		WaypointManager.AddPath(path);
		WaypointManager.AddPath(new GameObject("Loop"));      // same key: ignored
		WaypointManager.AddPath(new GameObject("NoPath"));    // no PathManager: ignored
		Assert.Equal("Loop", path.name);
		Assert.Same(path.GetComponent<PathManager>(), WaypointManager.PathByName["Loop"]);
		Assert.Single(WaypointManager.PathByName);
		Engine.LoadScene("Waypoints_Controller");
		Assert.Empty(WaypointManager.PathByName);
	}

	// ---- the path-mover demo ----

	[Fact]
	public void RuntimeExampleButtonsSpawnAssignMoveStopAndClear()
	{
		Play.Scene("RuntimeExample");
		Engine.RunFrame();
		Engine.Click(20, 40); Engine.RunFrame();    // Spawn 2 objects
		iMove a = ((iMove[])Object.FindObjectsOfType(typeof(iMove)))[0];
		Engine.Click(150, 40); Engine.RunFrame();   // Assign path
		Assert.NotNull(a.currentPath);
		Engine.Run(1f);
		Assert.True(a.transform.position.x > 4f);
		Engine.Click(20, 40); Engine.RunFrame();    // Change location
		Assert.Equal(new Vector3(20f, 0f, 0f), a.currentPath.transform.position);
		Engine.Click(300, 40); Engine.RunFrame();   // Stop
		Vector3 stopped = a.transform.position;
		Engine.Run(0.5f);
		Assert.Equal(stopped, a.transform.position);
		Engine.Click(400, 40); Engine.Run(0.5f);    // Move, looping
		Assert.True(a.loop);
		Assert.NotEqual(stopped, a.transform.position);
		Engine.Click(150, 40); Engine.RunFrame();   // Clear path: back on the first waypoint
		Assert.Equal(new Vector3(20f, 0f, 0f), a.transform.position);
		Engine.RunFrame();
		Assert.Contains("Assign path", Engine.GuiDrawn);
	}

	[Fact]
	public void RuntimeExampleToggleLoopSwitchesBetweenTheTwoPaths()
	{
		Play.Scene("RuntimeExample");
		Engine.RunFrame();
		Engine.Click(20, 40); Engine.RunFrame();    // Example 1: spawn
		Engine.Click(20, 95); Engine.RunFrame();    // Example 2: spawn
		iMove c = ((iMove[])Object.FindObjectsOfType(typeof(iMove)))[1];
		Engine.Click(20, 95); Engine.RunFrame();    // Toggle loop: onto B's path
		PathManager first = c.currentPath;
		Assert.True(c.loop);
		Assert.Equal(Vector3.zero, first.transform.position);
		Engine.Click(20, 95); Engine.RunFrame();    // and over to D's
		Assert.Equal(new Vector3(0f, 0f, 30f), c.currentPath.transform.position);
		Engine.Click(20, 95); Engine.RunFrame();
		Assert.Same(first, c.currentPath);
	}

	// ---- damage and crashes ----

	// Seconds the car's crash source plays after its hit (the scene's clips: light 0.5, medium 1, heavy 2).
	static float HeardFor(AudioSource sound)
	{
		int frames = 0;
		for (int i = 0; i < 600 && !sound.isPlaying; i++) Engine.RunFrame();
		while (sound.isPlaying && frames < 600) { Engine.RunFrame(); frames++; }
		return Mathf.Round(frames / 6f) / 10f;
	}

	[Fact]
	public void CrashAudioPicksTheLightMediumOrHeavyClipByImpact()
	{
		Play.Scene("CarDamage2");
		Assert.Equal(0.5f, HeardFor(Find("Car1").GetComponent<car_crash_audio>().sound));
		Assert.Equal(1f, HeardFor(Find("Car2").GetComponent<car_crash_audio>().sound));
		Assert.Equal(2f, HeardFor(Find("Car3").GetComponent<car_crash_audio>().sound));
	}

	[Fact]
	public void CrashControllerStartsTheCrashAtThePowerOfTheHit()
	{
		Play.Scene("CarDamage2");
		GameObject car = Find("Car1");
		Engine.Run(1f);
		AudioSource[] sources = car.GetComponentsInChildren<AudioSource>();
		Assert.Equal(2, sources.Length);
		// The weight hits at 7.6 m/s: power 0.5 + 0.5 * (7.6 * 0.08), on a source of its own until the clip ends.
		Assert.Equal(0.8f, sources[1].volume, 1);
		Assert.Equal("crash_controller", sources[1].clip.name);
		Engine.Run(1.5f);
		Assert.Single(car.GetComponentsInChildren<AudioSource>());
	}

	[Fact]
	public void CarDamageDentsOnlyTheRoofUnderTheWeight()
	{
		Play.Scene("CarDamage2");
		MeshFilter body = Find("Car2").GetComponent<CarDamage2>().damagableMeshes[0];
		Vector3[] before = body.mesh.vertices;
		Engine.Run(2.5f);
		Vector3[] after = body.mesh.vertices;
		for (int i = 0; i < before.Length; i++)
		{
			if (before[i] == new Vector3(0f, 0.5f, 0f)) Assert.NotEqual(before[i], after[i]);   // the roof under the weight
			else if (before[i].y > 0f) Assert.Equal(before[i], after[i]);
		}
	}

	[Fact]
	public void MeshForceFallsOffWithSquaredDistance()
	{
		Play.Scene("CarDamage2");
		Engine.Run(0.1f);
		GameObject car = Find("Car1");
		MeshFilter body = car.GetComponent<CarDamage2>().damagableMeshes[0];
		Vector3[] before = body.mesh.vertices;
		// The packed form, xyz the origin and w the force: a quarter unit above the roof corner (1, 0.5, 2),
		// at half the range, so 1 - 0.25 of the full force pushes it away from the origin.
		Vector3 origin = car.transform.position + new Vector3(1f, 0.75f, 2f);
		car.SendMessage("OnMeshForce", new Vector4(origin.x, origin.y, origin.z, 1f));
		Vector3[] after = body.mesh.vertices;
		for (int i = 0; i < before.Length; i++)
		{
			if (before[i] == new Vector3(1f, 0.5f, 2f)) Assert.True((after[i] - new Vector3(1f, -0.25f, 2f)).magnitude < 0.01f);
			else Assert.Equal(before[i], after[i]);
		}
	}

	[Fact]
	public void BreakableStaysFrozenUntilHitHardEnough()
	{
		Play.Scene("Breakable");
		Engine.Run(2f);
		Breakable light = Find("CrateLight").GetComponent<Breakable>(), heavy = Find("CrateHeavy").GetComponent<Breakable>();
		Assert.False(light.isBroken);
		Assert.Equal(1.5f, Find("LightBall").transform.position.y, 1);   // the ball came to rest on it
		Assert.True((light.transform.position - new Vector3(0f, 0.5f, 0f)).magnitude < 0.01f);   // held at its start pose
		Assert.True(Quaternion.Angle(Quaternion.identity, light.transform.rotation) < 0.1f);
		Assert.True(heavy.isBroken);
		Assert.True(Quaternion.Angle(Quaternion.identity, heavy.transform.rotation) > 1f);

		// A prop whose body is on a child takes that body and its start pose.
		GameObject prop = new GameObject("ChildBodyProp");
		prop.transform.position = new Vector3(20f, 0.5f, 0f);
		GameObject part = new GameObject("Part");
		part.transform.parent = prop.transform;
		part.AddComponent<Rigidbody>();
		Breakable child = prop.AddComponent<Breakable>();
		Engine.RunFrame();
		Assert.Same(part.rigidbody, child.body);
		Assert.Equal(new Vector3(20f, 0.5f, 0f), child.startPosition);
	}

	[Fact]
	public void DestroyOnHitCountsHitsAndTakesItsParent()
	{
		Play.Scene("DestroyOnHit");
		Engine.RunFrame();
		GameObject barrel = Find("Barrel"), sign = Find("Sign");
		Assert.Equal(11, barrel.layer);
		// Hit takes the ray's hit: without one it is not called, and Unity logs an error.
		List<string> log = new List<string>();
		Engine.Output = log.Add;
		barrel.SendMessage("Hit");
		Engine.Output = System.Console.WriteLine;
		Assert.Contains(log, l => l.Contains("Hit") && l.Contains("no argument"));
		Assert.Equal(2, barrel.GetComponent<DestroyOnHit>().hitsRemaining);
		Assert.True(UICamera.Press("HitBarrel")); Engine.RunFrame();
		Assert.NotNull(Find("BarrelStack"));
		UICamera.Press("HitBarrel"); Engine.RunFrame();
		Assert.Null(Find("BarrelStack"));
		Assert.Null(Find("Barrel"));
		Engine.Run(0.3f);	// the sign's button takes presses a quarter second after it shows
		UICamera.Press("DestructSign"); Engine.RunFrame();
		Assert.Null(Find("Sign"));
		Assert.Equal(2, Active("Debris(Clone)"));
	}

	[Fact]
	public void SpawnSelfDestructorGoesBackToThePoolAfterThreeSecondsOrOnATrigger()
	{
		Play.Scene("traffic_manager");
		Transform smoke = ((GameObject)Resources.Load("Track/Smoke")).transform;
		Transform first = PoolManager.Pools["GameWorld"].Spawn(smoke);
		Engine.Run(2.9f);
		Assert.True(first.gameObject.activeSelf);
		Engine.Run(0.2f);
		Assert.False(first.gameObject.activeSelf);
		Assert.Same(first, PoolManager.Pools["GameWorld"].Spawn(smoke));   // reused, timer restarted

		first.gameObject.AddComponent<Rigidbody>().useGravity = false;
		first.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		first.position = new Vector3(0f, 0f, 0f);   // inside the ground
		Engine.Run(0.1f);
		Assert.False(first.gameObject.activeSelf);
	}

	[Fact]
	public void RaceSpawnsGlassAndExplosionThatGoBackToThePool()
	{
		Play.Scene("race_track1");
		Engine.RunFrame();
		gameController gc = (gameController)Object.FindObjectOfType(typeof(gameController));
		gc.spawnGlass(new Vector3(1f, 2f, 3f));
		gc.spawnExplosion(new Vector3(4f, 5f, 6f));
		Assert.Equal(new Vector3(1f, 2f, 3f), Find("GlassFX(Clone)").transform.position);
		Assert.Equal(new Vector3(4f, 5f, 6f), Find("CrashFX(Clone)").transform.position);
		Engine.Run(3.1f);
		Assert.Equal(0, Active("GlassFX(Clone)") + Active("CrashFX(Clone)"));
	}
}
