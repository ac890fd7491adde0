using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Does the host's part that Unity would: it builds a battle level from the game's scripts, as the
/// scene would set their fields, plays it through the engine stand-in and clicks the spawn button
/// whenever a charge is ready. Nothing is drawn; it prints the state once a game second.
/// Usage: dotnet run --project example [zone 1-20]
/// </summary>
public static class Program
{
	/// <summary>
	/// Warriors sit on layer 8 and enemies on layer 9; each side's attack mask is the other side's
	/// bit, 1 &lt;&lt; 9 = 512 for warriors and 1 &lt;&lt; 8 = 256 for enemies.
	/// </summary>
	const int WarriorLayer = 8;
	const int EnemyLayer = 9;
	/// <summary>
	/// A cap of 900 game seconds, 15 minutes, ends a run that neither side wins.
	/// </summary>
	const float GameTimeLimit = 900;

	public static int Main(string[] args)
	{
		Setup();
		// Zone numbers get two digits, so argument 2 loads Set01Zone02; no argument plays zone 1,
		// and a non-number makes int.Parse throw.
		Application.LoadLevel(args.Length > 0 ? Zone(int.Parse(args[0])) : Zone(1));
		Engine.Frame(1 / 60f);

		var controller = UnityEngine.Object.FindObjectOfType<globalcontroller>();
		var spawn = UnityEngine.Object.FindObjectOfType<warriorspawn>();
		var clock = UnityEngine.Object.FindObjectOfType<timer>();
		float nextPrint = 1;
		while (!controller.PanelGameWin.activeSelf && !controller.PanelGameFail.activeSelf && Time.time < GameTimeLimit)
		{
			// The button is clicked only while a charge is ready; each click spends one.
			if (spawn.currwar > 0) spawn.gameObject.SendMessage("OnClick");
			Engine.Frame(1 / 60f);
			// nextPrint advances one game second at a time, so one line is printed per second of
			// game time.
			if (Time.time < nextPrint) continue;
			nextPrint += 1;
			Console.WriteLine("{0}{1}{2}{3}{4}  points {5}  agression {6}  warriors {7}  enemies {8}",
				clock.lblhour.text, clock.lblmin2.text, clock.lblmin1.text, clock.lblsec2.text, clock.lblsec1.text,
				globalcontroller.points, globalcontroller.agression,
				GameObject.FindGameObjectsWithTag("Player").Length, GameObject.FindGameObjectsWithTag("Enemy").Length);
		}
		Console.WriteLine(controller.PanelGameWin.activeSelf ? "PanelGameWin opened" : controller.PanelGameFail.activeSelf ? "PanelGameFail opened" : "no panel opened");

		// The level select's mark reads the flag that the win saved.
		var mark = Inactive("LevelMark").AddComponent<levelset01checkbox>();
		mark.Level = globalcontroller.Zone;
		mark.CheckBox = new GameObject("CheckBox");
		mark.CheckBoxChecked = Inactive("CheckBoxChecked");
		// The mark is activated only now, with its fields set, so it reads the saved flag.
		mark.gameObject.SetActive(true);
		Engine.Frame(1 / 60f);
		Console.WriteLine("saved level flag: " + (mark.CheckBoxChecked.activeSelf ? 1 : 0));
		return 0;
	}

	/// <summary>The build's scenes in the order that the scripts assume, and the builder of a zone's level.</summary>
	public static void Setup()
	{
		// A scene's index equals its zone number: main is 0, Set01Zone01 to Set01Zone20 are 1 to
		// 20 and ArtSet01 is 21.
		Engine.scenes = new[] { "main" }.Concat(Enumerable.Range(1, 20).Select(Zone)).Concat(new[] { "ArtSet01" }).ToArray();
		Engine.loadScene = BuildLevel;
	}

	static string Zone(int zone) { return "Set01Zone" + zone.ToString("00"); }

	static GameObject Inactive(string name)
	{
		var go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	static UILabel Label(string name) { return new GameObject(name).AddComponent<UILabel>(); }

	/// <summary>The level of a zone, as its scene would hold it.</summary>
	static void BuildLevel(string scene)
	{
		// main and ArtSet01 get no objects.
		if (!scene.StartsWith("Set01Zone")) return;

		var camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<cameramove>();

		new GameObject("Bottom");
		new GameObject("Top");
		new GameObject("TopRight");

		var healthBar = Engine.Prefab("HealthBar");
		healthBar.AddComponent<UISlider>();
		var enemy = Unit("Enemy", "Enemy", EnemyLayer, healthBar);
		var ai = enemy.AddComponent<mobAI>();
		ai.speed = 1.5f;
		ai.attackradius = 6;
		ai.WarriorLayerMask = 1 << WarriorLayer;

		var controller = new GameObject("GlobalController").AddComponent<globalcontroller>();
		// Set01Zone03 sits at index 3, so CurrentZoneID is the zone number.
		controller.CurrentZoneID = Array.IndexOf(Engine.scenes, scene);
		controller.Points = Label("Points");
		controller.ZoneNumber = Label("ZoneNumber");
		controller.Agression = Label("Agression");
		controller.Message = Label("MessageLabel");
		controller.PanelGameWin = Inactive("PanelGameWin");
		controller.PanelGameFail = Inactive("PanelGameFail");
		controller.WhiteFon = Inactive("WhiteFon");
		controller.canvas = new GameObject("canvas");
		controller.WarriorSimple = Warrior("WarriorSimple", healthBar);
		controller.WarriorTank = Warrior("WarriorTank", healthBar);
		controller.DonateDD = Warrior("DonateDD", healthBar);
		controller.DonateTank = Warrior("DonateTank", healthBar);

		var events = new GameObject("Events").AddComponent<Events>();
		events.achievements_obj = Inactive("Achievements");
		events.leaderboard_obj = Inactive("Leaderboard");
		new GameObject("Purchases").AddComponent<playerpurchases>();

		var clock = new GameObject("Timer").AddComponent<timer>();
		clock.lblhour = Label("Hour");
		clock.lblmin2 = Label("Min2");
		clock.lblmin1 = Label("Min1");
		clock.lblsec2 = Label("Sec2");
		clock.lblsec1 = Label("Sec1");

		var spawn = new GameObject("SpawnButton").AddComponent<warriorspawn>();
		spawn.maxWarLabel = Label("MaxWar");
		spawn.currWarLabel = Label("CurrWar");
		spawn.WarRespProgressBar = new GameObject("ProgressBar");
		spawn.WarRespProgressBar.AddComponent<UISlider>();
		spawn.WarriorType = controller.WarriorSimple;
		// Along x the player base is at -22, warriors appear at -18, the barrack is at 16, the
		// enemy base at 22, and waves enter at 24 with y -4 or 4.
		spawn.SpawnPoint = new Vector3(-18, 0, 0);

		Structure("PlayerBase", "PlayerBase", WarriorLayer, -22, healthBar);
		Structure("EnemyBase", "EnemyBase", EnemyLayer, 22, healthBar);
		Structure("EnemyBarrack", "EnemyBarrackSpawn", EnemyLayer, 16, healthBar).SpawnAfterDestroy = enemy;

		var waves = new GameObject("MobSpawn").AddComponent<mobspawn>();
		waves.enemyPrefabs = new[] { enemy };
		waves.spawnPoints = new[] { -4, 4 }.Select(y =>
		{
			var point = new GameObject("SpawnPoint").transform;
			point.position = new Vector3(24, y, 0);
			return point;
		}).ToArray();
	}

	/// <summary>A unit prefab: health with its bar, an animator and a collider, on its layer.</summary>
	static GameObject Unit(string name, string tag, int layer, GameObject healthBar)
	{
		var unit = Engine.Prefab(name);
		unit.tag = tag;
		unit.layer = layer;
		Health(unit, 50, 1, healthBar);
		unit.AddComponent<tk2dSpriteAnimator>();
		unit.AddComponent<Collider>();
		return unit;
	}

	static GameObject Warrior(string name, GameObject healthBar)
	{
		// The prefab stays Untagged; the copies that the spawn button places carry the Player tag
		// that Main counts.
		var warrior = Unit(name, "Untagged", WarriorLayer, healthBar);
		var ai = warrior.AddComponent<WarriorAI>();
		ai.speed = 2;
		ai.attackradius = 6;
		ai.WarriorLayerMask = 1 << EnemyLayer;
		warrior.AddComponent<AudioSource>();
		return warrior;
	}

	static mobhealth Structure(string name, string tag, int layer, float x, GameObject healthBar)
	{
		var structure = new GameObject(name) { tag = tag, layer = layer };
		structure.transform.position = new Vector3(x, 0, 0);
		structure.AddComponent<Collider>().radius = 2;
		return Health(structure, 1000, 3, healthBar);
	}

	/// <summary>Health with its bar shown above the object.</summary>
	static mobhealth Health(GameObject go, float maxHealth, float height, GameObject healthBar)
	{
		var health = go.AddComponent<mobhealth>();
		health.MaxHealth = maxHealth;
		health.UIBar = healthBar;
		health.height = height;
		health.ScaleX = 1;
		health.ScaleY = 1;
		return health;
	}
}
