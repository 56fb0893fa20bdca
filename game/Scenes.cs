// The host's part of the scenes: Unity's editor would hold them; here each is built in code, as the build list's
// builder, with the objects and the fields that its scripts read.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using UnityStandardAssets.Utility;

public static class Scenes
{
	/// <summary>
	/// A scene's position in this array is the build index that Application.LoadLevel(int) and
	/// loadedLevel use; names are matched ignoring case.
	/// </summary>
	public static readonly (string name, Action build)[] List =
	{
		("Mainmenu", MainmenuScene),
		("ModeLevels", ModeLevelsScene),
		("Carselections", CarselectionsScene),
		("levelone", LeveloneScene),
	};

	/// <summary>
	/// Sets a field as the inspector does, private [SerializeField] ones too.
	/// </summary>
	public static void Set(object target, string field, object value)
	{
		// When no field has this name, GetField returns null and SetValue throws; a value of the
		// wrong type also throws.
		target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(target, value);
	}

	/// <summary>
	/// Scenes are built while Engine.loading is true, so neither SetActive nor AddComponent runs
	/// Awake here; Load runs it afterwards, for objects that are active by then.
	/// </summary>
	static GameObject Make(string name, GameObject parent = null, bool active = true)
	{
		var go = new GameObject(name);
		go.transform.SetParent(parent?.transform);
		go.SetActive(active);
		return go;
	}

	static void MainmenuScene()
	{
		var menu = Make("Menu");
		// The quit panel starts inactive, so it gets no Awake until something activates it.
		menu.AddComponent<Mainmenu>().levelquitpanel = Make("QuitPanel", null, false);
		menu.AddComponent<StartAppBackPlugin>();
	}

	static void ModeLevelsScene()
	{
		var levels = Make("Levels");
		var selection = levels.AddComponent<levelselection>();
		selection.modemainpanel = Make("ModePanel", levels);
		selection.freepanellevels = Make("FreePanel", levels);
		selection.levelselectionssobj = LevelButtons("FreeLevels", selection.freepanellevels);
		selection.timepanellevels = Make("TimePanel", levels);
		selection.levelselectionssobjtwo = LevelButtons("TimeLevels", selection.timepanellevels);
	}

	static GameObject LevelButtons(string name, GameObject panel)
	{
		var buttons = Make(name, panel);
		// Ten buttons named 1 to 10, all non-interactable, added in child order, so GetChild(i) is
		// level i + 1.
		for (int level = 1; level <= 10; level++)
		{
			Make(level.ToString(), buttons).AddComponent<Button>().interactable = false;
		}
		return buttons;
	}

	static void CarselectionsScene()
	{
		var showroom = Make("Showroom");
		var room = showroom.AddComponent<carshowroom>();
		var turntable = Make("Turntable", showroom);
		turntable.AddComponent<carrotate>();
		room.Cars = new GameObject[4];
		for (int i = 0; i < room.Cars.Length; i++)
		{
			// Only Car0 starts active; each car's index matches its entry in carprice below.
			room.Cars[i] = Make("Car" + i, turntable, i == 0);
			Make("Wheel", room.Cars[i]).AddComponent<wheelrotate>();
		}
		// Prices are indexed by car: car 0 costs 0 and car 3 costs 8500.
		Set(room, "carprice", new[] { 0, 4500, 6500, 8500 });
		Set(room, "price", Make("Price", showroom).AddComponent<Text>());
		room.lockbtn = Make("Lock", showroom);
		room.Playbtn = Make("Play", showroom);
		room.buybtn = Make("Buy", showroom);
		room.score = Make("Score", showroom).AddComponent<Text>();

		var shop = Make("Shop");
		// The shop has its own Balance text, separate from the showroom's Score.
		shop.AddComponent<carselectorscript>().score = Make("Balance", shop).AddComponent<Text>();
	}

	static void LeveloneScene()
	{
		// All four cars start inactive and are tagged Player; each Body child holds the Collider,
		// and its playernew tag is what the enter and exit commands look up.
		var cars = new GameObject[4];
		for (int i = 0; i < cars.Length; i++)
		{
			cars[i] = Make("Car" + i, null, false);
			cars[i].tag = "Player";
			cars[i].AddComponent<Rigidbody>();
			cars[i].AddComponent<Rigidbodymass>();
			var body = Make("Body", cars[i]);
			body.tag = "playernew";
			body.AddComponent<Collider>();
		}
		var spawns = Make("SpawnPoints");
		for (int level = 1; level <= 10; level++)
		{
			var point = Make("Spawn" + level, spawns).transform;
			// For example, level 3 gets position (300, 6, -150) and is turned 90 degrees about its
			// own y axis.
			point.position = new Vector3(level * 100, level * 2, level * -50);
			point.Rotate(0, level * 30, 0);
		}

		var manager = Make("GameManager");
		var game = manager.AddComponent<Gamemanager>();
		game.Cars = cars;
		game.pausepanel = Make("PausePanel", manager);
		game.completepanel = Make("CompletePanel", manager);
		game.failpanel = Make("FailPanel", manager);
		game.instructionpanel = Make("InstructionPanel", manager);
		game.Timermodeobject = Make("TimerHUD", manager);
		game.timermaintext = Make("Timer", game.Timermodeobject).AddComponent<Text>();
		game.particlesnitro = Make("NitroParticles", manager);
		game.cylindertimeobjects = Make("TimeCheckpoints", manager);
		// Both checkpoints sit under TimeCheckpoints, so making that parent inactive hides both of
		// them.
		Make("Checkpoint1", game.cylindertimeobjects).AddComponent<timetriggeradd>();
		Make("Checkpoint2", game.cylindertimeobjects).AddComponent<timetriggeradd>();
		game.positionplayer = spawns;
		game.nitroboostimg = Make("NitroImage", manager);
		// The spawner and Gamemanager share the same SpawnPoints parent.
		Make("Spawner").AddComponent<instantiateplayer>().positionplayer = spawns;

		var finish = Make("Finish");
		var complete = finish.AddComponent<collisionlvlcomplete>();
		// The Finish object has two AudioSources, one for each clip below.
		complete.soundsource = finish.AddComponent<AudioSource>();
		complete.soundsourcetwo = finish.AddComponent<AudioSource>();
		complete.levelcompltesound = new AudioClip { name = "levelcomplete" };
		complete.levelcompltesoundfire = new AudioClip { name = "fireworks" };
		// Builds the field names particleslvlone to particleslvlten and sets each one to a root
		// object, Fireworks1 to Fireworks10.
		var levels = new[] { "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "ten" };
		for (int i = 0; i < levels.Length; i++)
		{
			Set(complete, "particleslvl" + levels[i], Make("Fireworks" + (i + 1)));
		}

		var failZone = Make("FailZone");
		var fail = failZone.AddComponent<failtrigerbase>();
		fail.soundsource = failZone.AddComponent<AudioSource>();
		fail.carcrashsound = new AudioClip { name = "crash" };

		// NosButton and RaceButton are both children of the ramp, and each has its own
		// RCC_UIController.
		var ramp = Make("BoostRamp").AddComponent<TriggerSpeed>();
		ramp.NosButton = Make("NosButton", ramp.gameObject);
		ramp.NosButton.AddComponent<RCC_UIController>();
		ramp.Racebutton = Make("RaceButton", ramp.gameObject);
		ramp.Racebutton.AddComponent<RCC_UIController>();
		Make("NitroOff").AddComponent<nitrooffimg>();

		var countdown = Make("Countdown").AddComponent<animationthretwoone>();
		countdown.hud = Make("HUD", null, false);
		countdown.lightsobjects = Make("StartLights");

		var rig = Make("CameraRig");
		rig.AddComponent<RCC_Camera>();
		var follow = rig.AddComponent<SmoothFollow>();
		// carshowroom.carindex is read once, at build time, so the camera follows whichever car
		// index the showroom left set; that index must be 0 to 3.
		Set(follow, "target", cars[carshowroom.carindex].transform);
		Set(follow, "rotationDamping", 3f);
		Set(follow, "heightDamping", 2f);
		var camera = Make("MainCamera", rig);
		// This tag is what lets Camera.main find the camera.
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>();
		camera.AddComponent<Skybox>();
		// Ten materials, Sky1 to Sky10, in list order.
		camera.AddComponent<skyboxchange>().lst_mateials.AddRange(Enumerable.Range(1, 10).Select(level => new Material { name = "Sky" + level }));
		camera.AddComponent<MotionBlur>().enabled = false;
		camera.AddComponent<ShakeCamera>();
	}
}
