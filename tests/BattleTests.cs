/*
 * Exercises the battle rules by building units with Scene.Add, advancing time with Engine.Run or
 * Engine.Frame, and asserting on the state the components leave behind. Each test starts from
 * Scene.Fresh. Zone, agression, points and the Events counters are static, so tests that read them
 * set them first. The last two tests load whole level scenes after Program.Setup and read saved
 * prefs after Engine.Reset.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

public class BattleTests
{
	[Fact]
	public void StartPlaysALevelToItsWinOrLossPanel()
	{
		Scene.Fresh();
		// The result is visible only as printed lines, so output is captured; restoring the old
		// writer in finally keeps later tests from writing into this buffer.
		var output = new StringWriter();
		var console = Console.Out;
		Console.SetOut(output);
		try { Assert.Equal(0, Program.Main(new[] { "2" })); }
		finally { Console.SetOut(console); }

		var controller = Object.FindObjectOfType<globalcontroller>();
		Assert.True(controller.PanelGameWin.activeSelf || controller.PanelGameFail.activeSelf);
		// Either outcome passes if the printed message matches the panel that is open; removing \r
		// makes line endings irrelevant.
		Assert.Contains(controller.PanelGameWin.activeSelf ? "PanelGameWin opened\nsaved level flag: 1" : "PanelGameFail opened\nsaved level flag: 0",
			output.ToString().Replace("\r", ""));
	}

	[Fact]
	public void SpawnButtonChargesAndPlacesAPlayerWarriorNearTheSpawnPoint()
	{
		Scene.Fresh();
		var spawn = Scene.Add<warriorspawn>(s =>
		{
			s.maxWarLabel = Scene.Label();
			s.currWarLabel = Scene.Label();
			s.WarRespProgressBar = new GameObject("bar");
			s.WarRespProgressBar.AddComponent<UISlider>();
			s.WarriorType = Engine.Prefab("warrior");
			s.SpawnPoint = new Vector3(-18, 0, 0);
		});
		// At 3.5 s the charge is past half but not full, so the click spawns nothing. By 5 s one
		// warrior is ready, and the next click places it at x -18 with y in -5 to 4 and spends it.
		Engine.Run(3.5f);
		Scene.Click(spawn);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Player"));
		Assert.Equal("0", spawn.currWarLabel.text);
		Assert.True(spawn.WarRespProgressBar.GetComponent<UISlider>().value > 0.5f);

		Engine.Run(1.5f);
		Assert.Equal("1", spawn.currWarLabel.text);
		Scene.Click(spawn);
		var warrior = Assert.Single(GameObject.FindGameObjectsWithTag("Player"));
		Assert.Equal(-18, warrior.transform.position.x);
		Assert.InRange(warrior.transform.position.y, -5, 4);
		Assert.Equal(0, spawn.currwar);
	}

	/// <summary>A unit that only takes hits: its health gets no messages.</summary>
	static mobhealth Target(float x, int layer)
	{
		return Scene.Add<mobhealth>(h =>
		{
			// Disabling the component stops its own Unity messages, so CurHealth changes only
			// through hits.
			h.enabled = false;
			h.CurHealth = 100;
			h.gameObject.layer = layer;
			h.transform.position = new Vector3(x, 0, 0);
			// Unity physics queries see an object only through a collider.
			h.gameObject.AddComponent<Collider>();
		});
	}

	[Fact]
	public void WarriorWalksRightThenHitsTheNearestEnemyOnItsMaskEveryCooldown()
	{
		Scene.Fresh();
		// The layer-10 target is closest but outside the mask 1 << 9, which selects layer 9 only;
		// of the two layer-9 targets, the one at x 6 is nearer.
		var otherLayer = Target(3, 10);
		var near = Target(6, 9);
		var far = Target(9, 9);
		var warrior = Scene.Add<WarriorAI>(w =>
		{
			w.speed = 2;
			w.attackradius = 5;
			w.damage = 10;
			w.WarriorLayerMask = 1 << 9;
			w.gameObject.AddComponent<tk2dSpriteAnimator>();
			w.gameObject.AddComponent<AudioSource>();
		});
		var anim = warrior.GetComponent<tk2dSpriteAnimator>();
		Engine.Run(0.25f);
		Assert.Equal("Walk", anim.CurrentClip);
		Assert.Equal(0.5f, warrior.transform.position.x, 1);

		// By 4 s one 10 point hit has landed; two more seconds add exactly one more, and the other
		// two targets are never hit.
		Engine.Run(3.75f);
		Assert.Equal("Attack", anim.CurrentClip);
		Assert.True(warrior.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(90, near.CurHealth);
		Engine.Run(2);
		Assert.Equal(80, near.CurHealth);
		Assert.Equal(100, far.CurHealth);
		Assert.Equal(100, otherLayer.CurHealth);
	}

	[Fact]
	public void EnemyWalksLeftThenHitsAWarriorForItsDamageTimesAgression()
	{
		Scene.Fresh();
		globalcontroller.agression = 1.5f;
		var otherLayer = Target(-3, 9);
		var warrior = Target(-6, 8);
		var enemy = Scene.Add<mobAI>(m =>
		{
			m.speed = 2;
			m.attackradius = 5;
			m.WarriorLayerMask = 1 << 8;
			m.gameObject.AddComponent<tk2dSpriteAnimator>();
		});
		// Enemies move toward negative x: speed 2 for 0.25 s gives -0.5.
		Engine.Run(0.25f);
		Assert.Equal(-0.5f, enemy.transform.position.x, 1);
		Engine.Run(3.75f);
		Assert.Equal("Attack", enemy.GetComponent<tk2dSpriteAnimator>().CurrentClip);
		// 5 x 1.5 = 7.5 rounds to 8.
		Assert.Equal(92, warrior.CurHealth);
		Assert.Equal(100, otherLayer.CurHealth);
	}

	[Fact]
	public void WavesSpawnTheirEnemiesAtTheSpawnPointsThreeOrFourSecondsApart()
	{
		Scene.Fresh();
		var enemy = Engine.Prefab("enemy");
		enemy.tag = "Enemy";
		// Spawn point a stays at the origin and b moves to (24, 4, 0), so each spawned enemy must
		// sit at y 0 or 4.
		var waves = Scene.Add<mobspawn>(m =>
		{
			m.amountEnemies = 3;
			m.enemyPrefabs = new[] { enemy };
			m.spawnPoints = new[] { new GameObject("a").transform, new GameObject("b").transform };
			m.spawnPoints[1].position = new Vector3(24, 4, 0);
		});
		// There are none at 2.9 s, one at 5.9 s and exactly three at 15.9 s.
		Engine.Run(2.9f);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Enemy"));
		Engine.Run(3);
		Assert.Single(GameObject.FindGameObjectsWithTag("Enemy"));
		Engine.Run(10);
		var spawned = GameObject.FindGameObjectsWithTag("Enemy");
		Assert.Equal(3, spawned.Length);
		Assert.All(spawned, e => Assert.Contains(e.transform.position.y, new[] { 0f, 4f }));
	}

	static mobhealth Health(string tag, float maxHealth, GameObject spawn = null)
	{
		var bar = Engine.Prefab("bar");
		bar.AddComponent<UISlider>();
		return Scene.Add<mobhealth>(h =>
		{
			h.gameObject.tag = tag;
			h.MaxHealth = maxHealth;
			h.UIBar = bar;
			h.SpawnAfterDestroy = spawn;
		});
	}

	[Fact]
	public void EnemyHealthScalesWithAgressionShowsABarAndRewardsItsDeath()
	{
		Scene.Fresh();
		globalcontroller.agression = 2;
		globalcontroller.points = 0;
		Events.points = Events.enemies = 0;
		var enemy = Health("Enemy", 50);
		// One frame after waking, MaxHealth is scaled: 50 at agression 2 becomes 100.
		Engine.Frame(1 / 60f);
		Assert.Equal(100, enemy.MaxHealth);
		enemy.CurHealth = 60;
		// The bar shows CurHealth over MaxHealth, so 60 of 100 gives 0.6; damage alone awards no
		// points.
		Engine.Frame(1 / 60f);
		Assert.Equal(0.6f, enemy.gameObject.GetComponentInChildren<UISlider>().value, 3);
		Assert.Equal(0, globalcontroller.points);

		enemy.CurHealth = 0;
		// At 0 health the object is destroyed within the frame, so the Unity null check passes.
		// The kill adds one to globalcontroller.points and to both Events counters.
		Engine.Frame(1 / 60f);
		Assert.True(enemy == null);
		Assert.Equal(1, globalcontroller.points);
		Assert.Equal(1, Events.points);
		Assert.Equal(1, Events.enemies);
	}

	/// <summary>
	/// Each row gives a tag, the agression before death, then the expected points, agression after,
	/// basedown, playerbasedown, bases plus barraks, and SpawnAfterDestroy copies. With Zone 3,
	/// MaxHealth 1000 becomes 300. Only barracks pay 10 and add 0.5 agression. The spawning barrack
	/// leaves 4 copies, or 6 when agression starts at 1.5.
	/// </summary>
	[Theory]
	[InlineData("EnemyBase", 1f, 0, 1f, 1, 0, 1, 0)]
	[InlineData("EnemyBarrack", 1f, 10, 1.5f, 0, 0, 1, 0)]
	[InlineData("PlayerBase", 1f, 0, 1f, 0, 1, 0, 0)]
	[InlineData("PlayerBarrack", 1f, 0, 1f, 0, 0, 0, 3)]
	[InlineData("EnemyBarrackSpawn", 1f, 10, 1.5f, 0, 0, 1, 4)]
	[InlineData("EnemyBarrackSpawn", 1.5f, 10, 2f, 0, 0, 1, 6)]
	public void EachStructureTagScalesWithTheZoneAndHasItsOwnEffect(string tag, float agressionBefore, int points, float agression, int basedown, int playerbasedown, int counted, int spawned)
	{
		Scene.Fresh();
		globalcontroller.Zone = 3;
		globalcontroller.agression = agressionBefore;
		globalcontroller.points = globalcontroller.basedown = globalcontroller.playerbasedown = 0;
		Events.bases = Events.barraks = 0;
		var mob = Engine.Prefab("mob");
		mob.tag = "Spawned";
		var structure = Health(tag, 1000, mob);
		Engine.Frame(1 / 60f);
		Assert.Equal(300, structure.MaxHealth, 2);

		structure.CurHealth = 0;
		Engine.Frame(1 / 60f);
		Assert.Equal(points, globalcontroller.points);
		Assert.Equal(agression, globalcontroller.agression);
		Assert.Equal(basedown, globalcontroller.basedown);
		Assert.Equal(playerbasedown, globalcontroller.playerbasedown);
		Assert.Equal(counted, Events.bases + Events.barraks);
		Assert.Equal(spawned, GameObject.FindGameObjectsWithTag("Spawned").Length);
	}

	[Fact]
	public void LevelControlSetsUpTheZoneAndWinsOneSecondAfterTheEnemyBaseFalls()
	{
		Scene.Fresh();
		Program.Setup();
		Application.LoadLevel("Set01Zone03");
		Engine.Frame(1 / 60f);
		// A label holding the Russian text, created after the level has loaded, reads the English
		// text one frame later.
		var label = Scene.Label();
		label.text = "Уровень\nПройден";
		Engine.Frame(1 / 60f);
		var controller = Object.FindObjectOfType<globalcontroller>();
		// The controller shows the zone number, saves 3 as LastLevel, copies DonateTankDamage onto
		// the tank's WarriorAI and puts StartMoney on the points label.
		Assert.Equal("Level 3", controller.ZoneNumber.text);
		Assert.Equal(3, PlayerPrefs.GetInt("LastLevel"));
		Assert.Equal(controller.DonateTankDamage, controller.DonateTank.GetComponent<WarriorAI>().damage);
		Assert.Equal(controller.StartMoney.ToString(), controller.Points.text);
		Assert.Equal("Level\nComplete", label.text);

		GameObject.Find("EnemyBase").GetComponent<mobhealth>().CurHealth = 0;
		// The win panel waits about a second after the base falls: still closed at 0.9 s, open by
		// 1.1 s. By then time is stopped, the achievements object and canvas are shown, and the
		// object named Bottom is gone.
		Engine.Run(0.9f);
		Assert.False(controller.PanelGameWin.activeSelf);
		Engine.Run(0.2f);
		Assert.True(controller.PanelGameWin.activeSelf);
		Assert.Equal(0, Time.timeScale);
		Assert.True(Object.FindObjectOfType<Events>().achievements_obj.activeSelf);
		Assert.True(controller.canvas.activeSelf);
		Assert.False(GameObject.Find("Bottom") != null);
		// The ruby test shows that values written with PlayerPrefs.Save survive Engine.Reset, so
		// reading the flag here checks that the win saved it.
		Engine.Reset();
		Assert.Equal(1, PlayerPrefs.GetInt("lvlThree"));
	}

	[Fact]
	public void LevelIsLostWhenThePlayerBaseFallsAndNoFlagIsSaved()
	{
		Scene.Fresh();
		Program.Setup();
		Application.LoadLevel("Set01Zone04");
		Engine.Frame(1 / 60f);
		Engine.Frame(1 / 60f);
		// Losing has the same one-second delay; lvlFour then stays 0 while LastLevel records 4
		// from the load.
		GameObject.Find("PlayerBase").GetComponent<mobhealth>().CurHealth = 0;
		Engine.Run(1.1f);
		var controller = Object.FindObjectOfType<globalcontroller>();
		Assert.True(controller.PanelGameFail.activeSelf);
		Assert.False(controller.PanelGameWin.activeSelf);
		Engine.Reset();
		Assert.Equal(0, PlayerPrefs.GetInt("lvlFour"));
		Assert.Equal(4, PlayerPrefs.GetInt("LastLevel"));
	}
}
