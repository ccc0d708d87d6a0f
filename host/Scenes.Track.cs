// The track part's scenes and prefabs: track waypoints, minimap and radar, traffic on paths, the path-mover
// demo, damage and crashes. No race scene holds these jobs yet, so each has a small scene named after its
// main script.
using System;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public static partial class Scenes
{
	static partial void RegisterTrack()
	{
		Engine.RegisterScene("Waypoints_Controller", WaypointsScene);
		Engine.RegisterScene("Minimap_Builder", MinimapScene);
		Engine.RegisterScene("traffic_manager", TrafficScene);
		Engine.RegisterScene("RuntimeExample", RuntimeExampleScene);
		Engine.RegisterScene("CarDamage2", CrashScene);
		Engine.RegisterScene("Breakable", BreakableScene);
		Engine.RegisterScene("DestroyOnHit", DestroyOnHitScene);

		Engine.RegisterResource("Track/TrafficCar", TrafficCarPrefab);
		Engine.RegisterResource("Track/Explosion", () => EffectPrefab("Explosion", true));
		Engine.RegisterResource("Track/Smoke", () => EffectPrefab("Smoke", false));
		Engine.RegisterResource("Track/Follower", FollowerPrefab);
		Engine.RegisterResource("Track/PathOwner", PathOwnerPrefab);
		Engine.RegisterResource("Track/Debris", () => new GameObject("Debris"));
	}

	// ---- scenes ----

	// The track's waypoints: children of the controller, set on the ground and each facing the next.
	// The player (moved with the axes) shows the nearest waypoint.
	static void WaypointsScene()
	{
		MainCamera();
		TrackGround();
		Waypoints_Controller wc = TrackWaypoints();
		GameObject player = FreeMover("Player", new Vector3(0f, 1f, -10f), 0);
		Watch(0.25f, () =>
		{
			List<string> parts = new List<string>();
			foreach (Transform wp in wc.GetAllWaypoints())
				parts.Add(wp.name + " " + Vec(wp.position) + " yaw " + Num(wp.eulerAngles.y));
			return "waypoints: " + string.Join(", ", parts) + " | nearest to Player: " + wc.GetNearestWaypoint(player.transform.position).name
				+ " (index " + wc.GetNearestWaypointIndex(player.transform.position) + ")";
		});
	}

	// The minimap strip built from the track's waypoints, and the radar arrow over the player.
	static void MinimapScene()
	{
		MainCamera();
		TrackGround();
		TrackWaypoints();
		GameObject go = new GameObject("Minimap");
		go.layer = 9;
		Minimap_Builder builder = go.AddComponent<Minimap_Builder>();
		builder.mUseAdvancedMinimap = true;
		builder.mRayLayerMask = 1 << GroundLayer;
		builder.mUseMoreComponents = true;
		builder.mRenderYOffset = 1000f;
		builder.mMaterial = new Material("minimap");
		builder.mMaterial.name = "minimap";
		GameObject player = FreeMover("Player", new Vector3(0f, 1f, -10f), 0);
		GameObject arrow = new GameObject("RadarArrow");
		arrow.AddComponent<arrowFollower>().target = player.transform;
		Watch(0.25f, () =>
		{
			GameObject route = GameObject.Find("Minimap_mesh");
			string map = "no minimap";
			if (route != null)
			{
				Mesh mesh = ((MeshFilter)route.GetComponent(typeof(MeshFilter))).mesh;
				map = route.name + ": " + mesh.vertexCount + " vertices, " + mesh.triangles.Length / 3 + " triangles, y " + Num(route.transform.position.y)
					+ ", layer " + route.layer + ", material " + route.renderer.material.name + ", colliders " + Names(route.GetComponentsInChildren<Collider>());
			}
			return map + " | arrow " + Vec(arrow.transform.position) + " yaw " + Num(arrow.transform.eulerAngles.y);
		});
	}

	// Traffic: two paths under the WaypointManager, six pooled cars; the player (layer 10, moved with the
	// axes) makes the cars it hits explode. The path and message names come from jg (blank here).
	static void TrafficScene()
	{
		MainCamera();
		TrackGround();
		GameObject manager = new GameObject("WaypointManager");
		manager.AddComponent<WaypointManager>();
		Path(manager.transform, jg.fM(), new Vector3(-20f, 0f, 30f), 1f);
		Path(manager.transform, jg.fm(), new Vector3(20f, 0f, 30f), -1f);
		traffic_manager traffic = new GameObject("TrafficManager").AddComponent<traffic_manager>();
		traffic.carPre = ((GameObject)Resources.Load("Track/TrafficCar")).transform;
		traffic.numCars = 6;
		GameObject player = FreeMover("PlayerTruck", new Vector3(0f, 1.2f, 0f), CarLayer);
		player.AddComponent<BoxCollider>().size = new Vector3(2f, 2f, 4f);
		player.AddComponent<Rigidbody>().useGravity = false;
		// A trigger zone a little ahead of the truck.
		GameObject zone = Child(player, "PlayerTrigger", new Vector3(0f, 0f, 1f));
		zone.layer = CarLayer;
		BoxCollider trigger = zone.AddComponent<BoxCollider>();
		trigger.size = new Vector3(2f, 2f, 4f);
		trigger.isTrigger = true;
		Watch(0.25f, () =>
		{
			List<string> cars = new List<string>();
			foreach (traffic_car car in Object.FindObjectsOfType(typeof(traffic_car)))
				cars.Add(Vec(car.transform.position) + " wheel " + Num(car.wheelFL_Tran.localEulerAngles.x));
			return "paths " + WaypointManager.PathByName.Count + " | cars " + string.Join(", ", cars)
				+ " | explosions " + Active("Explosion(Clone)") + ", smoke " + Active("Smoke(Clone)");
		});
	}

	// The path-mover demo: its buttons spawn a follower and a path, assign, move, stop and clear.
	static void RuntimeExampleScene()
	{
		MainCamera();
		new GameObject("WaypointManager").AddComponent<WaypointManager>();
		RuntimeExample demo = new GameObject("RuntimeExample").AddComponent<RuntimeExample>();
		demo.prefabA = (GameObject)Resources.Load("Track/Follower");
		demo.prefabB = (GameObject)Resources.Load("Track/PathOwner");
		demo.spawnPointA = Point("SpawnPointA", new Vector3(0f, 0f, 0f));
		demo.spawnPointB = Point("SpawnPointB", new Vector3(0f, 0f, 30f));
		demo.movePosition = Point("MovePosition", new Vector3(20f, 0f, 0f));
		Watch(0.5f, () =>
		{
			List<string> parts = new List<string>();
			foreach (iMove mover in Object.FindObjectsOfType(typeof(iMove)))
				parts.Add(mover.name + " at " + Vec(mover.transform.position) + (mover.currentPath != null ? " on path " + mover.currentPath.name : "") + (mover.loop ? " loop" : ""));
			foreach (PathManager path in Object.FindObjectsOfType(typeof(PathManager)))
				parts.Add("path " + path.name + " at " + Vec(path.transform.position));
			return string.Join(" | ", parts);
		});
	}

	// Damage and crash sounds: three cars stand on the ground and a weight falls onto each roof (from 3,
	// 20 and 60 m above it): a light, a medium and a heavy hit.
	static void CrashScene()
	{
		MainCamera();
		TrackGround();
		List<GameObject> cars = new List<GameObject>();
		float[] drops = { 3f, 20f, 60f };
		for (int i = 0; i < 3; i++)
		{
			GameObject car = CrashCar("Car" + (i + 1), new Vector3(i * 10f, 0.5f, 0f));
			cars.Add(car);
			GameObject weight = new GameObject("Weight" + (i + 1));
			weight.transform.position = new Vector3(i * 10f, 1.5f + drops[i], 0f);
			weight.AddComponent<BoxCollider>().size = new Vector3(1f, 1f, 1f);
			weight.AddComponent<Rigidbody>().mass = 500f;
		}
		Dictionary<GameObject, float> soundFrom = new Dictionary<GameObject, float>();
		Dictionary<GameObject, string> heard = new Dictionary<GameObject, string>();
		Watch(0f, () =>
		{
			List<string> parts = new List<string>();
			foreach (GameObject car in cars)
			{
				CarDamage2 damage = car.GetComponent<CarDamage2>();
				Vector3[] now = damage.damagableMeshes[0].mesh.vertices;
				Vector3[] was = Box(2f, 1f, 4f).vertices;
				int dented = 0;
				for (int v = 0; v < now.Length; v++)
					if ((now[v] - was[v]).sqrMagnitude > 1e-6f) dented++;
				// The crash clips differ in length (light 0.5 s, medium 1 s, heavy 2 s), so the time heard tells which.
				if (car.GetComponent<car_crash_audio>().sound.isPlaying)
				{
					if (!soundFrom.ContainsKey(car)) soundFrom[car] = Time.time;
					heard[car] = "crash sound playing";
				}
				else if (soundFrom.ContainsKey(car))
				{
					heard[car] = "crash sound heard for " + Num(Mathf.Round((Time.time - soundFrom[car]) * 10f) / 10f) + " s";
					soundFrom.Remove(car);
				}
				AudioSource[] sources = car.GetComponentsInChildren<AudioSource>();
				string crash = sources.Length > 1 ? ", SoundController crash at volume " + Num(sources[1].volume) : "";
				parts.Add(car.name + ": " + dented + " vertices dented, " + (heard.ContainsKey(car) ? heard[car] : "silent") + crash);
			}
			return string.Join(" | ", parts);
		});
	}

	// Breakable crates: frozen until hit hard enough. A light ball falls onto one, a heavy one onto the
	// other's corner.
	static void BreakableScene()
	{
		MainCamera();
		TrackGround();
		Breakable light = Crate("CrateLight", new Vector3(0f, 0.5f, 0f));
		Breakable heavy = Crate("CrateHeavy", new Vector3(10f, 0.5f, 0f));
		Ball("LightBall", new Vector3(0f, 2.5f, 0f), 1f);
		Ball("HeavyBall", new Vector3(10.6f, 20f, 0.6f), 5f);
		Watch(0.5f, () =>
		{
			List<string> parts = new List<string>();
			foreach (Breakable b in new Breakable[] { light, heavy })
				parts.Add(b.name + (b.isBroken ? " broken" : " whole") + " at " + Vec(b.transform.position) + " tilt " + Mathf.Round(Quaternion.Angle(Quaternion.identity, b.transform.rotation)));
			return string.Join(" | ", parts);
		});
	}

	// Destroyable props: a barrel (two hits, takes its parent with it) and a sign (goes on Destruct);
	// the buttons deliver Hit (a shot at the barrel) and Destruct.
	static void DestroyOnHitScene()
	{
		MainCamera();
		GameObject stack = new GameObject("BarrelStack");
		GameObject barrel = Cube("Barrel", Vector3.zero);
		barrel.transform.parent = stack.transform;
		DestroyOnHit onBarrel = barrel.AddComponent<DestroyOnHit>();
		onBarrel.hitsRemaining = 2;
		onBarrel.explosionPrefab = (GameObject)Resources.Load("Track/Debris");
		GameObject sign = Cube("Sign", new Vector3(5f, 0f, 0f));
		sign.AddComponent<DestroyOnHit>().explosionPrefab = (GameObject)Resources.Load("Track/Debris");
		// HitBarrel shoots as a weapon's script would: a ray cast at the barrel from in front of it, and Hit
		// with what the ray hit.
		new GameObject("HitBarrel").AddComponent<UiKitButton>().onClick = () =>
		{
			RaycastHit hit;
			if (barrel != null && Physics.Raycast(barrel.transform.position - new Vector3(0f, 0f, 10f), Vector3.forward, out hit))
				hit.collider.SendMessage("Hit", hit);
		};
		Button(null, "DestructSign", sign, "Destruct");
		Watch(0f, () =>
		{
			int debris = Active("Debris(Clone)");
			return "BarrelStack " + (stack != null ? "here" : "gone") + (barrel != null ? ", barrel layer " + barrel.layer + " hits left " + onBarrel.hitsRemaining : "")
				+ " | Sign " + (sign != null ? "here, layer " + sign.layer : "gone") + " | debris " + debris;
		});
	}

	// ---- scene parts ----

	static void TrackGround()
	{
		Ground(400f, GroundLayer);
		// A hill under the second waypoint, 3 high.
		GameObject hill = new GameObject("Hill");
		hill.layer = GroundLayer;
		hill.transform.position = new Vector3(40f, 1.5f, 0f);
		hill.AddComponent<BoxCollider>().size = new Vector3(10f, 3f, 10f);
	}

	// Four waypoints round a square, placed at odd heights (one sunk under the hill).
	static Waypoints_Controller TrackWaypoints()
	{
		Vector3[] points = { new Vector3(0f, 5f, 0f), new Vector3(40f, -2f, 0f), new Vector3(40f, 10f, 40f), new Vector3(0f, 3f, 40f) };
		return Waypoints("Waypoints", "WP", points);
	}

	// An object the player moves with the Horizontal and Vertical axes (and turns with the right mouse button).
	static GameObject FreeMover(string name, Vector3 position, int layer)
	{
		GameObject go = new GameObject(name);
		go.layer = layer;
		go.transform.position = position;
		go.AddComponent<FreeflightCamera>();
		return go;
	}

	// A path object: PathManager with four waypoints ahead of start, turning to side.
	static void Path(Transform parent, string name, Vector3 start, float side)
	{
		GameObject path = new GameObject(name);
		path.transform.parent = parent;
		path.AddComponent<PathManager>();
		Points(path, "Waypoint ", new Vector3[] { start, start + new Vector3(0f, 0f, 40f), start + new Vector3(side * 20f, 0f, 40f), start + new Vector3(side * 20f, 0f, 0f) });
	}

	static Transform Point(string name, Vector3 position)
	{
		Transform t = new GameObject(name).transform;
		t.position = position;
		return t;
	}

	static GameObject CrashCar(string name, Vector3 position)
	{
		GameObject car = new GameObject(name);
		car.transform.position = position;
		car.AddComponent<Rigidbody>().mass = 1000f;
		car.AddComponent<BoxCollider>().size = new Vector3(2f, 1f, 4f);
		GameObject body = Child(car, "Body", Vector3.zero);
		body.AddComponent<MeshFilter>().sharedMesh = Box(2f, 1f, 4f);
		body.AddComponent<MeshRenderer>();
		CarDamage2 damage = car.AddComponent<CarDamage2>();
		damage.damagableMeshes = new MeshFilter[] { body.GetComponent<MeshFilter>() };
		AudioSource source = car.AddComponent<AudioSource>();
		source.playOnAwake = false;
		car_crash_audio crashAudio = car.AddComponent<car_crash_audio>();
		crashAudio.sound = source;
		crashAudio.splaches = new AudioClip[] { Clip("splach", 0.5f) };
		crashAudio.crashes = new AudioClip[] { Clip("crash", 1f) };
		crashAudio.crashesH = new AudioClip[] { Clip("crash_heavy", 2f) };
		car.AddComponent<SoundController>().crashSound = Clip("crash_controller", 1.5f);
		car.AddComponent<CrashController>();
		return car;
	}

	static Breakable Crate(string name, Vector3 position)
	{
		GameObject crate = new GameObject(name);
		crate.transform.position = position;
		crate.AddComponent<BoxCollider>();
		crate.AddComponent<Rigidbody>().mass = 10f;
		Breakable b = crate.AddComponent<Breakable>();
		b.breakForce = 50f;
		b.forceMultiplier = 1f;
		b.reactionScale = 0.5f;
		return b;
	}

	static void Ball(string name, Vector3 position, float mass)
	{
		GameObject ball = new GameObject(name);
		ball.transform.position = position;
		ball.AddComponent<SphereCollider>();
		ball.AddComponent<Rigidbody>().mass = mass;
	}

	// A box mesh of the given size with a vertex every half unit on each face, so that dents show.
	static Mesh Box(float sx, float sy, float sz)
	{
		List<Vector3> vertices = new List<Vector3>();
		for (float x = -sx / 2f; x <= sx / 2f + 1e-4f; x += 0.5f)
			for (float y = -sy / 2f; y <= sy / 2f + 1e-4f; y += 0.5f)
				for (float z = -sz / 2f; z <= sz / 2f + 1e-4f; z += 0.5f)
					if (Math.Abs(Math.Abs(x) - sx / 2f) < 1e-4f || Math.Abs(Math.Abs(y) - sy / 2f) < 1e-4f || Math.Abs(Math.Abs(z) - sz / 2f) < 1e-4f)
						vertices.Add(new Vector3(x, y, z));
		Mesh mesh = new Mesh();
		mesh.name = "car body";
		mesh.vertices = vertices.ToArray();
		return mesh;
	}

	// ---- prefabs ----

	static Object TrafficCarPrefab()
	{
		GameObject car = new GameObject("TrafficCar");
		car.transform.position = new Vector3(0f, 0f, 20f);
		car.AddComponent<Rigidbody>();
		BoxCollider box = car.AddComponent<BoxCollider>();
		box.center = new Vector3(0f, 0.75f, 0f);
		box.size = new Vector3(2f, 1.5f, 4f);
		car.AddComponent<iMove>();
		GameObject body = Cube("Body", Vector3.zero);
		Object.DestroyImmediate(body.GetComponent<BoxCollider>());
		body.transform.parent = car.transform;
		traffic_car tc = car.AddComponent<traffic_car>();
		tc.myRen = body.renderer;
		tc.wheelFL_Tran = Child(car, "WheelFL", new Vector3(-1f, 0.4f, 1.3f)).transform;
		tc.wheelFR_Tran = Child(car, "WheelFR", new Vector3(1f, 0.4f, 1.3f)).transform;
		tc.explosionPre = ((GameObject)Resources.Load("Track/Explosion")).transform;
		tc.smokePre = ((GameObject)Resources.Load("Track/Smoke")).transform;
		return car;
	}

	static Object FollowerPrefab()
	{
		GameObject go = Cube("Follower", Vector3.zero);
		go.AddComponent<iMove>();
		return go;
	}

	// A path owner: PathManager with a square of waypoints around it.
	static Object PathOwnerPrefab()
	{
		GameObject go = new GameObject("PathOwner");
		go.AddComponent<PathManager>();
		Points(go, "Waypoint ", new Vector3[] { new Vector3(0f, 0f, 0f), new Vector3(10f, 0f, 0f), new Vector3(10f, 0f, 10f), new Vector3(0f, 0f, 10f) });
		return go;
	}

	// ---- what the screen would show: these jobs draw no GUI, so a watch prints their state ----

	static int Active(string name)
	{
		int n = 0;
		foreach (GameObject go in Object.FindObjectsOfType(typeof(GameObject)))
			if (go.name == name) n++;
		return n;
	}

	static string Names(Component[] components)
	{
		List<string> names = new List<string>();
		foreach (Component c in components)
			names.Add(c.GetType().Name);
		return string.Join(" ", names);
	}
}
