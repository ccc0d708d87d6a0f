// The small components' scenes and prefabs: the shooter demo (and the game scene that its restart button
// loads), the effects, the cameras, the mudMenu track picker and the mesh utilities. No game scene holds
// these jobs, so each has a small scene named after its main script.
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

public static partial class Scenes
{
	static partial void RegisterComponents()
	{
		Engine.RegisterScene("Boss", ShooterDemoScene);
		Engine.RegisterScene("game_scene", ShooterGameScene);
		Engine.RegisterScene("Restart", RestartButtonScene);
		Engine.RegisterScene("GameHUD", GameHUDScene);
		Engine.RegisterScene("TextureAnimator", TextureAnimatorScene);
		Engine.RegisterScene("RandomMaterialEmitter", RandomMaterialEmitterScene);
		Engine.RegisterScene("CopyAudioProperties", CopyAudioPropertiesScene);
		Engine.RegisterScene("BlobShadowController", BlobShadowScene);
		Engine.RegisterScene("ToggleObjectTrigger", ToggleObjectTriggerScene);
		Engine.RegisterScene("FreeflightCamera", FreeflightCameraScene);
		Engine.RegisterScene("trackSelectMenuController", TrackSelectMenuScene);
		Engine.RegisterScene("MeshCombineUtility", MeshCombineScene);

		// The explosion clears itself away after a second.
		Engine.RegisterResource("Components/Explosion", () =>
		{
			GameObject go = Sound("Explosion", Clip("explosion", 1f));
			go.AddComponent<AutoDestroy>().Lifetime = 1f;
			return go;
		});
		Engine.RegisterResource("Components/Bullet", () =>
		{
			GameObject go = new GameObject("Bullet");
			go.AddComponent<MeshRenderer>();
			go.AddComponent<Bullet>().explosionPrefab = (GameObject)Resources.Load("Components/Explosion");
			return go;
		});
		// The menu's sounds, each gone when played.
		Engine.RegisterResource("Components/MenuSelectSound", () => MenuSound("MenuSelectSound", "MenuSelectSound"));
		Engine.RegisterResource("Components/MenuMoveSound", () => MenuSound("MenuMoveSound", "MenuMoveSound"));
	}

	// ---- the shooter demo ----

	// Three shooters 30 apart fly forward, each at its own target 40 ahead: Boss and its converted twin
	// Boss_js fire three-shot spreads, Enemy single shots. The Boss's target, "Player", moves with the axes.
	static void ShooterDemoScene()
	{
		ShooterDemo();
	}

	// The game scene: the shooter demo with the HUD and the restart button (in the middle of the screen).
	static void ShooterGameScene()
	{
		GameObject cam = ShooterDemo();
		new GameObject("GameHUD").AddComponent<GameHUD>();
		RestartButton(cam);
	}

	// The restart button alone, in the middle of the screen: a click loads the game scene.
	static void RestartButtonScene()
	{
		RestartButton(MainCamera());
	}

	// The HUD's two labels, and testany, which logs at any key.
	static void GameHUDScene()
	{
		MainCamera();
		new GameObject("GameHUD").AddComponent<GameHUD>();
		new GameObject("testany").AddComponent<testany>();
	}

	static GameObject ShooterDemo()
	{
		GameObject cam = MainCamera();
		cam.transform.position = new Vector3(0f, 40f, -10f);
		cam.transform.LookAt(new Vector3(0f, 0f, 20f));
		GameObject bullet = (GameObject)Resources.Load("Components/Bullet");

		GameObject player = Cube("Player", new Vector3(-30f, 0f, 40f));
		player.AddComponent<FreeflightCamera>();
		Boss boss = Cube("Boss", new Vector3(-30f, 0f, 0f)).AddComponent<Boss>();
		boss.projectilePrefab = bullet;
		boss.Player = player;

		GameObject target = Cube("Target", new Vector3(0f, 0f, 40f));
		Boss_js twin = Cube("Boss_js", new Vector3(0f, 0f, 0f)).AddComponent<Boss_js>();
		twin.Projectile = bullet;
		twin.Target = target;

		GameObject enemyPlayer = Cube("EnemyPlayer", new Vector3(30f, 0f, 40f));
		Enemy enemy = Cube("Enemy", new Vector3(30f, 0f, 0f)).AddComponent<Enemy>();
		enemy.playerShot = bullet;
		enemy.player = enemyPlayer;

		GameObject[] shooters = { boss.gameObject, twin.gameObject, enemy.gameObject };
		GameObject[] targets = { player, target, enemyPlayer };
		Watch(0.5f, () =>
		{
			List<string> parts = new List<string>();
			foreach (GameObject s in shooters)
				parts.Add(s.name + " z " + Num(s.transform.position.z));
			List<string> tags = new List<string>();
			Object[] bullets = Object.FindObjectsOfType(typeof(Bullet));
			foreach (Bullet b in bullets)
			{
				string tag = ComponentParts.Text(b.tag);
				if (!tags.Contains(tag))
					tags.Add(tag);
			}
			parts.Add("bullets " + bullets.Length + " (tags " + string.Join(" ", tags) + ")");
			foreach (GameObject t in targets)
				parts.Add(t != null ? t.name + " at " + Vec(t.transform.position) : "target hit");
			parts.Add("explosions " + Object.FindObjectsOfType(typeof(AutoDestroy)).Length);
			return string.Join(" | ", parts);
		});
		return cam;
	}

	static void RestartButton(GameObject cam)
	{
		GameObject button = Cube("RestartButton", cam.transform.position + cam.transform.forward * 5f);
		button.transform.rotation = cam.transform.rotation;
		GUIText instructions = new GameObject("RestartInstructions").AddComponent<GUIText>();
		button.AddComponent<Restart>().RestarInstructions = instructions;
	}

	// ---- effects ----

	// A flipbook of four frames at 4 frames a second, and a water surface whose bump map runs over a 4x4
	// sheet at 8 frames a second (its material's bump tiles are 2x2).
	static void TextureAnimatorScene()
	{
		MainCamera();
		GameObject book = new GameObject("Flipbook");
		Material pages = new Material("Shader \"Diffuse\" {}") { name = "flipbook" };
		book.AddComponent<MeshRenderer>().sharedMaterial = pages;
		TextureAnimator flip = book.AddComponent<TextureAnimator>();
		flip.FPS = 4f;
		flip.material = pages;
		flip.frames = new Texture[] { Placeholder("frame0"), Placeholder("frame1"), Placeholder("frame2"), Placeholder("frame3") };

		GameObject water = new GameObject("Water");
		Material wet = new Material("Shader \"Bumped Diffuse\" {}") { name = "water" };
		wet.SetTextureScale("_BumpMap", new Vector2(2f, 2f));
		water.AddComponent<MeshRenderer>().sharedMaterial = wet;
		water.AddComponent<BumpTextureTileAnimation>().framesPerSecond = 8f;

		Watch(0f, () =>
		{
			Material m = water.renderer.material;
			return "Flipbook shows " + pages.mainTexture.name + " | Water _BumpMap offset " + Vec(m.GetTextureOffset("_BumpMap"))
				+ " scale " + Vec(m.GetTextureScale("_BumpMap"));
		});
	}

	// Smoke that takes one of two materials and emits only between its two random times (1-2 s and 4-5 s);
	// dust whose copy follows the source, which the Vertical axis (the throttle) drives.
	static void RandomMaterialEmitterScene()
	{
		MainCamera();
		GameObject smoke = new GameObject("Smoke");
		smoke.AddComponent<ParticleEmitter>();
		smoke.AddComponent<MeshRenderer>();
		RandomMaterialEmitter random = smoke.AddComponent<RandomMaterialEmitter>();
		random.firstMinDelay = 1f;
		random.firstMaxDelay = 2f;
		random.secondMinDelay = 4f;
		random.secondMaxDelay = 5f;
		random.materialRolled = new Material("Shader \"Particles/Additive\" {}") { name = "smokeRolled" };
		random.materialAlt = new Material("Shader \"Particles/Additive\" {}") { name = "smokeAlt" };

		ParticleSystem dust = new GameObject("Dust").AddComponent<ParticleSystem>();
		ParticleSystem copy = new GameObject("DustCopy").AddComponent<ParticleSystem>();
		copy.gameObject.AddComponent<copyParticleProps>().target = dust;
		new GameObject("Throttle").AddComponent<ComponentThrottle>().dust = dust;

		Watch(0.25f, () =>
			"Smoke " + (smoke.particleEmitter.emit ? "emitting" : "off") + " with " + smoke.renderer.sharedMaterial.name
			+ " | DustCopy " + (copy.enableEmission ? "emitting" : "off") + " rate " + Num(copy.emissionRate) + " speed " + Num(copy.startSpeed));
	}

	// An engine sound (its pitch on the Vertical axis, the throttle), a second layer that copies it (half
	// the pitch plus 0.3) from 1.1 s on, and a cow that moos 3 s in and then every 5 to 14 s.
	static void CopyAudioPropertiesScene()
	{
		MainCamera();
		AudioSource engine = new GameObject("Engine").AddComponent<AudioSource>();
		engine.clip = Clip("engine", 2f);
		engine.loop = true;
		GameObject layer = new GameObject("EngineLayer");
		AudioSource layerSound = layer.AddComponent<AudioSource>();
		layerSound.clip = Clip("engineHigh", 2f);
		layerSound.loop = true;
		layerSound.playOnAwake = false;
		CopyAudioProperties copy = layer.AddComponent<CopyAudioProperties>();
		copy.sourceAudio = engine;
		copy.pitchScale = 0.5f;
		copy.pitchOffset = 0.3f;
		new GameObject("Throttle").AddComponent<ComponentThrottle>().engine = engine;

		GameObject cow = new GameObject("Cow");
		AudioSource moo = cow.AddComponent<AudioSource>();
		moo.clip = Clip("moo", 1.5f);
		moo.playOnAwake = false;
		cow.AddComponent<mooControl>();

		Watch(0f, () =>
			"Engine pitch " + Num(engine.pitch) + " | EngineLayer " + (layerSound.isPlaying ? "playing" : "silent")
			+ " pitch " + Num(layerSound.pitch) + " volume " + Num(layerSound.volume)
			+ " | Cow " + (moo.isPlaying ? "moos" : "quiet"));
	}

	// A truck (moved and turned with the axes and the right mouse button) with its blob shadow, a turning
	// wheel (90 degrees a second) and a background stretched to the screen.
	static void BlobShadowScene()
	{
		MainCamera();
		GameObject truck = new GameObject("Truck");
		truck.AddComponent<FreeflightCamera>();
		GameObject shadow = new GameObject("BlobShadow");
		shadow.transform.parent = truck.transform;
		shadow.AddComponent<BlobShadowController>();
		GameObject wheel = new GameObject("Wheel");
		wheel.AddComponent<autoRotator>().speed = 90f;
		GameObject background = new GameObject("Background");
		background.transform.localScale = new Vector3(2f, 2f, 1f);
		background.AddComponent<scaleBG>();

		Watch(0.25f, () =>
			"BlobShadow at " + Vec(shadow.transform.position) + " looking " + Vec(shadow.transform.forward)
			+ " up " + Vec(shadow.transform.up) + " | Truck at " + Vec(truck.transform.position)
			+ " | Wheel yaw " + Num(Mathf.Round(wheel.transform.eulerAngles.y)) + " | Background scale " + Vec(background.transform.localScale));
	}

	// A zone (a trigger, shown only while something is inside) 10 ahead of a truck that drives with the
	// Vertical axis; two objects set active or not at start; debris that goes after 2 s.
	static void ToggleObjectTriggerScene()
	{
		MainCamera();
		GameObject zone = Cube("Zone", new Vector3(0f, 0f, 10f));
		zone.transform.localScale = new Vector3(4f, 4f, 4f);
		zone.collider.isTrigger = true;
		zone.AddComponent<ToggleObjectTrigger>();
		GameObject truck = Cube("Truck", Vector3.zero);
		truck.AddComponent<Rigidbody>().useGravity = false;
		truck.AddComponent<FreeflightCamera>();
		GameObject off = new GameObject("DefaultOff");
		off.AddComponent<setActiveStateDefault>().ckState = false;
		GameObject on = new GameObject("DefaultOn");
		on.AddComponent<setActiveStateDefault>().ckState = true;
		GameObject debris = new GameObject("Debris");
		debris.AddComponent<AutoDestroy>().Lifetime = 2f;

		Watch(0f, () =>
			"Zone " + (zone.renderer.enabled ? "shown" : "hidden") + " | Truck z " + Num(Mathf.Round(truck.transform.position.z))
			+ " | DefaultOff " + (off.activeSelf ? "active" : "inactive") + ", DefaultOn " + (on.activeSelf ? "active" : "inactive")
			+ " | Debris " + (debris != null ? "here" : "gone"));
	}

	// ---- cameras ----

	// The free-flight camera (right mouse button looks, the axes move, left shift is fast), with its
	// camMover, set to move on its own; the CamTarget button gives it a target and a look-at point.
	static void FreeflightCameraScene()
	{
		GameObject cam = MainCamera();
		cam.AddComponent<FreeflightCamera>();
		camMover mover = cam.AddComponent<camMover>();
		mover.mainCamera = cam.camera;
		mover.mainCameraLocked = true;
		mover.autoMove = true;
		UiKitButtonObject(null, "CamTarget", "Camera Target", () => { mover.setTargetPos(new Vector3(0f, 10f, -20f)); mover.setLookAt(Vector3.zero); });

		Watch(0.25f, () =>
			"camera at " + Vec(cam.transform.position) + " pitch " + Num(Mathf.Round(cam.transform.eulerAngles.x))
			+ " yaw " + Num(Mathf.Round(cam.transform.eulerAngles.y)) + " | camMover " + (mover.mainCameraLocked ? "locked" : "free")
			+ " target " + Vec(mover.targetPosition) + " look at " + Vec(mover.lookAtPosition));
	}

	// ---- the mudMenu track picker ----

	// megaMenu pages the track-select page in after its loading object (4 s), over the press-start image;
	// the mudMenu label slides between the seven items (six tracks and back) on the Horizontal axis and
	// shows each item's popper; Submit (or Fire1) picks. Page 1 stands for the menu that back returns to.
	static void TrackSelectMenuScene()
	{
		MainCamera().AddComponent<CameraFade>();

		mudMenu mud = new GameObject("MudMenu").AddComponent<mudMenu>();
		mud.mySelectAudio = (GameObject)Resources.Load("Components/MenuSelectSound");
		mud.myMoveAudio = (GameObject)Resources.Load("Components/MenuMoveSound");

		// The loading screen: the loading text and the tip.
		GameObject loadingScreen = new GameObject("LoadingScreen");
		GameObject loadingText = Child(loadingScreen, "LoadingText");
		GameObject tip = Child(loadingScreen, "TipLabel");
		sceneLoader loader = new GameObject("SceneLoader").AddComponent<sceneLoader>();
		loader.LoadingTxt = loadingText.AddComponent<GUIText>();
		loader.TipLabel = tip.AddComponent<UILabel>();
		loader.LastUI = loadingScreen;
		loader.beforeDestroy = new GameObject[0];

		GameObject page = new GameObject("TrackSelectPage");
		trackSelectMenuController tracks = page.AddComponent<trackSelectMenuController>();
		tracks.trackSelectMenu = mud;
		tracks._sceneLoader = loader;
		tracks.trackPreview = Placeholder("trackPreview");
		tracks.lockDif = Placeholder("lockDif");
		tracks.lockTime = Placeholder("lockTime");
		tracks.lockDist = Placeholder("lockDist");
		tracks.tracksUI = new GameObject("Track1UI");
		tracks.track2UI = new GameObject("Track2UI");
		tracks.track3UI = new GameObject("Track3UI");
		tracks.track4UI = new GameObject("Track4UI");
		tracks.track5UI = new GameObject("Track5UI");
		tracks.track6UI = new GameObject("Track6UI");
		tracks.track7UI = new GameObject("BackUI");
		GameObject[] poppers = { tracks.tracksUI, tracks.track2UI, tracks.track3UI, tracks.track4UI, tracks.track5UI, tracks.track6UI, tracks.track7UI };
		foreach (GameObject popper in poppers)
			popper.SetActive(false);
		GameObject otherPage = new GameObject("Menu1");
		otherPage.AddComponent<ComponentMenuPage>();

		GameObject loading = new GameObject("Loading");
		megaMenu mega = new GameObject("MegaMenu").AddComponent<megaMenu>();
		mega.loadingObj = loading;
		mega.ArrayOfMenus = new GameObject[] { page, otherPage };
		mega.press_start = Placeholder("press_start");
		mega.mud = mud;
		page.SetActive(false);
		otherPage.SetActive(false);
		loading.SetActive(false);

		Watch(0f, () =>
		{
			List<string> active = new List<string>();
			foreach (GameObject go in new GameObject[] { loading, page, otherPage, loadingScreen })
				if (go.activeSelf)
					active.Add(go.name);
			List<string> shown = new List<string>();
			foreach (GameObject go in poppers)
				if (go.activeSelf)
					shown.Add(go.name);
			return "active: " + string.Join(", ", active) + " | item " + mud.getCurrentItem() + " | poppers shown: " + string.Join(", ", shown);
		});
	}

	// ---- the mesh utilities ----

	// Three crates combined into one mesh (triangle lists), and two quads given as triangle strips combined
	// into one strip; both combined meshes are drawn as wireframes (each edge once).
	static void MeshCombineScene()
	{
		MainCamera();
		List<MeshCombineUtility.MeshInstance> crates = new List<MeshCombineUtility.MeshInstance>();
		for (int i = 0; i < 3; i++)
		{
			GameObject crate = Cube("Crate" + (i + 1), new Vector3(i * 2f, 0f, 5f));
			crates.Add(ComponentParts.Instance(crate));
			crate.SetActive(false);
		}
		MeshFilter cratesFilter = ComponentParts.Wireframe("CombinedCrates", MeshCombineUtility.Combine(crates.ToArray(), true));

		List<MeshCombineUtility.MeshInstance> quads = new List<MeshCombineUtility.MeshInstance>();
		for (int i = 0; i < 2; i++)
		{
			GameObject quad = new GameObject("Quad" + (i + 1));
			quad.transform.position = new Vector3(i * 2f, 3f, 5f);
			Mesh mesh = new Mesh();
			mesh.vertices = new Vector3[] { new Vector3(0f, 0f, 0f), new Vector3(0f, 1f, 0f), new Vector3(1f, 0f, 0f), new Vector3(1f, 1f, 0f) };
			mesh.SetTriangleStrip(new int[] { 0, 1, 2, 3 }, 0);
			quad.AddComponent<MeshFilter>().sharedMesh = mesh;
			quads.Add(ComponentParts.Instance(quad));
			quad.SetActive(false);
		}
		MeshFilter stripsFilter = ComponentParts.Wireframe("CombinedStrips", MeshCombineUtility.Combine(quads.ToArray(), true));

		Watch(0f, () =>
		{
			List<string> parts = new List<string>();
			foreach (MeshFilter f in new MeshFilter[] { cratesFilter, stripsFilter })
			{
				Mesh m = f.sharedMesh;
				int strip = m.GetTriangleStrip(0).Length;
				parts.Add(f.name + ": " + m.vertexCount + " vertices, " + m.triangles.Length / 3 + " triangles" + (strip > 0 ? " (a strip of " + strip + ")" : ""));
			}
			parts.Add("wireframe lines drawn " + Engine.GlLines.Count / 2);
			return string.Join(" | ", parts);
		});
	}

	// ---- scene parts ----

	// Host stand-in for the menu page that megaMenu shows at back (not part of these jobs): it takes
	// megaMenu's initMenu.
	class ComponentMenuPage : MonoBehaviour
	{
		void initMenu()
		{
		}
	}

	// Host stand-in for the player's throttle: the Vertical axis sets the engine sound's pitch and the
	// dust's emission.
	class ComponentThrottle : MonoBehaviour
	{
		public AudioSource engine;
		public ParticleSystem dust;

		void Update()
		{
			float v = Input.GetAxis("Vertical");
			if (engine != null)
				engine.pitch = 1f + v;
			if (dust != null)
			{
				dust.enableEmission = v != 0f;
				dust.emissionRate = 10f + 40f * v;
				dust.startSpeed = 5f + 10f * v;
			}
		}
	}

	// The parts that only these scenes use.
	static class ComponentParts
	{
		public static MeshCombineUtility.MeshInstance Instance(GameObject go)
		{
			MeshCombineUtility.MeshInstance instance = new MeshCombineUtility.MeshInstance();
			instance.mesh = go.GetComponent<MeshFilter>().sharedMesh;
			instance.subMeshIndex = 0;
			instance.transform = go.transform.localToWorldMatrix;
			return instance;
		}

		public static MeshFilter Wireframe(string name, Mesh mesh)
		{
			GameObject go = new GameObject(name);
			MeshFilter filter = go.AddComponent<MeshFilter>();
			filter.sharedMesh = mesh;
			go.AddComponent<MeshRenderer>();
			WireFrameRenderer wire = go.AddComponent<WireFrameRenderer>();
			wire.wireColor = Color.white;
			wire.fillColor = Color.black;
			return filter;
		}

		// A text as it reads; a blank one from jg (zero bytes) as "<blank N>".
		public static string Text(string s)
		{
			return s.Length > 0 && s.Trim('\0').Length == 0 ? "<blank " + s.Length + ">" : "'" + s + "'";
		}
	}
}
