// The car part's scenes and prefabs: car select, the cars (preview, race and wreck prefabs), a test drive
// of the car (main_car_controller) and the physics helpers that no game scene holds (spring,
// constrainforXsecs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;
using Object = UnityEngine.Object;

public static partial class Scenes
{
	// The cars that levels and profiles name: 1 to 4.
	const int CarTypes = 4;

	static partial void RegisterCar()
	{
		Engine.RegisterScene("braremex_carselectScene", CarSelectScene);
		Engine.RegisterScene("main_car_controller", CarDriveScene);
		Engine.RegisterScene("spring", SpringScene);

		for (int n = 1; n <= CarTypes; n++)
		{
			int type = n;
			Engine.RegisterResource("Cars/Car" + type, () => CarPrefab(type, false));
			Engine.RegisterResource("Prefab_Car0" + type, () => CarPrefab(type, true));
			Engine.RegisterResource("CarDestroyedPlayer_0" + type, () => WreckPrefab(type));
		}
		Engine.RegisterResource("CarSelect/SelectSFX", () => MenuSound("SelectSFX", "select"));
		Engine.RegisterResource("CarSelect/ButtonSFX", () => MenuSound("ButtonSFX", "button"));
	}

	// ---- prefabs ----

	/// <summary>
	/// A car: body with paint (CarColor), four wheels, headlamps, the camera nodes car_cam looks up
	/// ("camNode", "GlassCamara"), a rigidbody and collider, engine sound and main_car_controller.
	/// Car 4 is the truck: skins instead of paint, and a cab (ChooseTruckSkin). The race prefab also
	/// carries the air resistance and the game's gravity.
	/// </summary>
	static Object CarPrefab(int type, bool race)
	{
		GameObject car = new GameObject(race ? "Prefab_Car0" + type : "Car" + type);
		if (race)
			car.layer = CarLayer;
		Rigidbody body = car.AddComponent<Rigidbody>();
		body.mass = 100f;
		body.angularDrag = 2f;
		body.centerOfMass = new Vector3(0f, -0.3f, 0f);
		BoxCollider box = car.AddComponent<BoxCollider>();
		box.size = new Vector3(1.8f, 0.8f, 4f);
		box.center = new Vector3(0f, 0.1f, 0f);
		AudioSource engine = car.AddComponent<AudioSource>();
		engine.clip = Clip("engine", 2f);
		engine.playOnAwake = false;

		GameObject shell = Child(car, "body", Vector3.zero);
		shell.AddComponent<MeshFilter>().sharedMesh = CarMesh("car body");
		MeshRenderer paintRenderer = shell.AddComponent<MeshRenderer>();
		// CarColor finds its material by the first 23 characters of the name.
		Material paint = new Material("car_body_paint_material_" + type);
		paint.name = "car_body_paint_material_" + type;
		CarColor color = shell.AddComponent<CarColor>();
		color.materialToLookFor = paint;
		if (type == CarTypes)
		{
			paintRenderer.sharedMaterials = new Material[] { paint };
			color.changeRandom = true;
			color.textures = new Texture2D[] { Placeholder("truck_skin_1"), Placeholder("truck_skin_2"), Placeholder("truck_skin_3"), Placeholder("truck_skin_4") };
			// ChooseTruckSkin keeps a model part of its own, the cab, in its material.
			GameObject cab = Child(car, "truck_cab", Vector3.zero);
			cab.AddComponent<MeshFilter>().sharedMesh = CarMesh("truck cab");
			cab.AddComponent<MeshRenderer>();
			ChooseTruckSkin skin = cab.AddComponent<ChooseTruckSkin>();
			skin.model = cab;
			skin.mat8 = new Material("truck_cab_material") { name = "truck_cab_material" };
		}
		else
		{
			paintRenderer.sharedMaterials = new Material[] { new Material("car_glass_window_material") { name = "car_glass_window_material" }, paint };
			color.colorChange = true;
			color.textures = new Texture2D[0];
		}

		main_car_controller controller = car.AddComponent<main_car_controller>();
		controller.carIndex = 90 + 10 * type;
		controller.wheelMeshes = new GameObject[]
		{
			CarWheel(car, "wheel_FL", new Vector3(-0.8f, -0.3f, 1.3f)),
			CarWheel(car, "wheel_FR", new Vector3(0.8f, -0.3f, 1.3f)),
			CarWheel(car, "wheel_RL", new Vector3(-0.8f, -0.3f, -1.3f)),
			CarWheel(car, "wheel_RR", new Vector3(0.8f, -0.3f, -1.3f)),
		};
		controller.headlamps = new GameObject[] { CarLamp(car, "headlamp_L", -0.6f), CarLamp(car, "headlamp_R", 0.6f) };
		Child(car, "camNode", new Vector3(0f, 2f, 0f));
		Child(car, "GlassCamara", new Vector3(0f, 0.9f, 0.4f));

		if (race)
		{
			car.AddComponent<AerodynamicResistance>().airResistanceFactor = new Vector3(3f, 4f, 0.1f);
			car.AddComponent<setGravity>();
		}
		return car;
	}

	static Object WreckPrefab(int type)
	{
		GameObject wreck = new GameObject("CarDestroyedPlayer_0" + type);
		wreck.AddComponent<MeshFilter>().sharedMesh = CarMesh("wreck");
		wreck.AddComponent<MeshRenderer>().sharedMaterial = new Material("wreck") { name = "wreck" };
		return wreck;
	}

	static GameObject CarWheel(GameObject car, string name, Vector3 localPosition)
	{
		GameObject wheelMesh = Child(car, name, localPosition);
		wheelMesh.AddComponent<MeshFilter>().sharedMesh = CarMesh("wheel");
		wheelMesh.AddComponent<MeshRenderer>();
		return wheelMesh;
	}

	static GameObject CarLamp(GameObject car, string name, float x)
	{
		GameObject lamp = Child(car, name, new Vector3(x, 0.2f, 2f));
		lamp.AddComponent<Light>();
		return lamp;
	}

	static Mesh CarMesh(string name)
	{
		Mesh mesh = new Mesh();
		mesh.name = name;
		return mesh;
	}

	// ---- scenes ----

	/// <summary>
	/// Car select: the preview car stands on "MyTeam"; CarSteer changes the car, Accelerate the paint or
	/// skin, JumpCar/BoostCar the gearbox, Submit races, Back goes back.
	/// </summary>
	static void CarSelectScene()
	{
		MainCamera();
		FrontEndInput();
		// The menu manager comes first, so that its Start makes the persistent managers before car
		// select looks for the level manager. The career's first races go through the instructions.
		MainMenuManager manager = FrontEndManager(2, null);
		GameObject instructions = new GameObject("GameInstructions");
		instructions.SetActive(false);
		manager.gameInstructions = instructions;
		GameObject team = new GameObject("MyTeam");
		team.transform.position = new Vector3(0f, 0f, 6f);
		team.transform.rotation = Quaternion.Euler(0f, 150f, 0f);
		UILabel autoLabel = Label(null, "AutoLabel", "");

		GameObject menu = new GameObject("CarSelectMenu");
		carSelectMenuController select = menu.AddComponent<carSelectMenuController>();
		select.textManager = new GameObject("TextManager");
		select.selectSFX = (GameObject)Resources.Load("CarSelect/SelectSFX");
		select.buttonSFX = (GameObject)Resources.Load("CarSelect/ButtonSFX");
		select.myTeam = team;
		select.autoLabel = autoLabel;
		select.textOne = Placeholder("locked");
		select.autoTexture = Placeholder("auto");
		select.menuMan = manager;

		Watch(0.25f, () =>
		{
			string car = "no car";
			foreach (Transform t in team.transform)
				car = t.name + " " + CarLook(t);
			return "car select: " + car + " | gearbox " + autoLabel.text
				+ " | saved CarType " + PlayerPrefs.GetInt("CarType") + " Col " + PlayerPrefs.GetInt("Col")
				+ " Tex " + PlayerPrefs.GetInt("Tex") + " CarTypeAuto " + PlayerPrefs.GetInt("CarTypeAuto");
		});
	}

	/// <summary>
	/// A test drive: flat ground, a loop of eight waypoints, the player's car (Prefab_Car0 + the saved
	/// CarType) driven by the Accelerate axis and CarSteer, and one AI car on the waypoints. The race's
	/// gameController is there for the cars to report to; it is switched off, so it sets up no race.
	/// </summary>
	static void CarDriveScene()
	{
		MainCamera();
		Ground(400f, GroundLayer);

		Vector3[] loop = new Vector3[8];
		for (int i = 0; i < loop.Length; i++)
		{
			float a = i * Mathf.PI / 4f;
			loop[i] = new Vector3(Mathf.Sin(a) * 40f, 1f, -Mathf.Cos(a) * 25f + 25f);
		}
		Waypoints("Waypoints", "WP", loop);

		GameObject control = new GameObject("GameController");
		control.AddComponent<AudioSource>();
		gameController game = control.AddComponent<gameController>();
		game.enabled = false;
		game.roadWidth = 6f;
		game.listOfCarsInRace = new ArrayList();

		int type = Mathf.Clamp(PlayerPrefs.GetInt("CarType"), 1, CarTypes);
		main_car_controller player = CarOnTrack(game, type, new Vector3(0f, 1f, 0f), 90f, false);
		main_car_controller ai = CarOnTrack(game, 1, new Vector3(-10f, 1f, -4f), 90f, true);
		Watch(0.5f, () => "player " + CarState(player) + " | AI " + CarState(ai));
	}

	static main_car_controller CarOnTrack(gameController game, int type, Vector3 position, float yaw, bool ai)
	{
		GameObject go = (GameObject)Object.Instantiate(Resources.Load("Prefab_Car0" + type));
		go.name = ai ? "AI car" : "Player car";
		go.transform.position = position;
		go.transform.rotation = Quaternion.Euler(0f, yaw, 0f);
		main_car_controller car = (main_car_controller)go.GetComponent("main_car_controller");
		car.setAIControl(ai);
		car.setGameController(game);
		car.setDriverName(go.name);
		car.setTotalRaceLaps(99);
		car.Init();
		car.startRacing();
		game.listOfCarsInRace.Add(car);
		return car;
	}

	static string CarState(main_car_controller car)
	{
		return CarN(car.transform.position.x) + "," + CarN(car.transform.position.z) + " yaw " + CarN(car.transform.eulerAngles.y)
			+ " speed " + CarN(car.theInputSpeed) + " mph, lap " + car.getCurrentLap() + " node " + car.getNode();
	}

	/// <summary>
	/// The physics helpers no game scene holds: a spring (stepped each frame) and a crate that
	/// constrainforXsecs holds still for its seconds, then lets fall.
	/// </summary>
	static void SpringScene()
	{
		MainCamera();
		Ground(50f, 0);

		spring s = new GameObject("Spring").AddComponent<spring>();
		s.Init(0.5f, 5f, 0.2f, 2.5f, 0.02f);
		s.SetSpringPos(1f);

		GameObject crate = new GameObject("Crate");
		crate.transform.position = new Vector3(0f, 5f, 0f);
		crate.AddComponent<BoxCollider>();
		crate.AddComponent<Rigidbody>();
		crate.AddComponent<constrainforXsecs>().secs = 1f;

		Watch(0.25f, () => "spring " + CarN(s.GetSpringPos()) + " | crate y " + CarN(crate.transform.position.y));
	}

	// ---- readout ----

	/// <summary>What the car's body wears: its paint and, if any, its skin.</summary>
	static string CarLook(Transform car)
	{
		Material[] ms = car.GetComponentInChildren<CarColor>().GetComponent<Renderer>().sharedMaterials;
		Material m = ms[ms.Length - 1];
		Texture tex = m.GetTexture("_MainTex");
		return "paint " + CarColorName(m.color) + (tex != null ? " skin " + tex.name : "");
	}

	static string CarColorName(Color c)
	{
		string[] names = { "white", "black", "red", "yellow", "green", "blue", "grey", "magenta" };
		Color[] colors = { Color.white, Color.black, Color.red, Color.yellow, Color.green, Color.blue, Color.grey, Color.magenta };
		for (int i = 0; i < colors.Length; i++)
			if (colors[i] == c)
				return names[i];
		return "default";
	}

	static string CarN(float f)
	{
		return (f + 0f).ToString("0.#", CultureInfo.InvariantCulture);
	}
}
