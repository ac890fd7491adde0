/*
 * Covers the shop: upgrades, stats panels, warrior purchases and rubies. globalcontroller.points
 * and playerpurchases.rubies are static, so each test sets them after Scene.Fresh. Upgrade
 * messages appear under an object tagged Message. Warrior builds the shared prefab, with damage 10
 * and MaxHealth 50, that the shop components read and change.
 */
using UnityEngine;
using Xunit;

public class ShopTests
{
	static GameObject Warrior()
	{
		var warrior = Engine.Prefab("warrior");
		warrior.AddComponent<WarriorAI>().damage = 10;
		warrior.AddComponent<mobhealth>().MaxHealth = 50;
		return warrior;
	}

	[Fact]
	public void DamageUpgradeCostsFiveMoreEachTimeAndShowsAMessageForTwoSeconds()
	{
		Scene.Fresh();
		// The first price is 5: one purchase takes 12 points to 7, adds 10 damage and raises the
		// price to 10. The second click, with only 7 points left, changes nothing.
		globalcontroller.points = 12;
		var messages = new GameObject("messages") { tag = "Message" };
		var warrior = Warrior();
		var upgrade = Scene.Add<addDamage>(u =>
		{
			u.Warrior = warrior;
			u.labelDamage = Scene.Label();
			u.UpgradeMessage = Engine.Prefab("message");
		});
		Engine.Frame(1 / 60f);
		Assert.Equal("5", upgrade.labelDamage.text);
		Scene.Click(upgrade);
		Scene.Click(upgrade);
		Assert.Equal(7, globalcontroller.points);
		Assert.Equal(20, warrior.GetComponent<WarriorAI>().damage);
		Assert.Equal("10", upgrade.labelDamage.text);

		// The message appears under the Message object and is removed between 1.9 and 2.1 s.
		Engine.Run(1.9f);
		Assert.Equal(1, messages.transform.childCount);
		Engine.Run(0.2f);
		Assert.Equal(0, messages.transform.childCount);
	}

	[Fact]
	public void HealthAndChargeUpgradesRaiseTheirStatsAndPrices()
	{
		Scene.Fresh();
		globalcontroller.points = 30;
		new GameObject("messages") { tag = "Message" };
		var warrior = Warrior();
		var panel = Scene.Inactive();
		// The charge upgrade raises maxwar on the warriorspawn in its panel, even though that
		// panel is inactive.
		var spawn = panel.AddComponent<warriorspawn>();
		var health = Scene.Add<addHP>(u =>
		{
			u.Warrior = warrior;
			u.labelHP = Scene.Label();
			u.UpgradeMessage = Engine.Prefab("message");
		});
		var count = Scene.Add<addcountwar>(u =>
		{
			u.WarriorPanel = panel;
			u.labelCount = Scene.Label();
			u.UpgradeMessage = Engine.Prefab("message");
		});
		// Two health buys add 15 each, taking 50 to 80, and leave the next price at 15. One charge
		// buy takes maxwar to 2. The three cost 20 of the 30 points.
		Scene.Click(health);
		Scene.Click(health);
		Scene.Click(count);
		Engine.Frame(1 / 60f);
		Assert.Equal(80, warrior.GetComponent<mobhealth>().MaxHealth);
		Assert.Equal("15", health.labelHP.text);
		Assert.Equal(2, spawn.maxwar);
		Assert.Equal("10", count.labelCount.text);
		Assert.Equal(10, globalcontroller.points);
	}

	static openstats Stats()
	{
		return Scene.Add<openstats>(s =>
		{
			s.gameObject.tag = "Stats";
			s.StatsDamage = new GameObject("damage");
			s.StatsHealth = new GameObject("health");
			s.StatsCountWar = new GameObject("count");
		});
	}

	[Fact]
	public void StatsLabelsFollowTheWarriorAndAClickTogglesItsStats()
	{
		Scene.Fresh();
		var warrior = Warrior();
		var damage = Scene.Add<countDamage>(c => { c.Warrior = warrior; c.Damagelabel = Scene.Label(); });
		var health = Scene.Add<countMaxhp>(c => { c.Warrior = warrior; c.HPlabel = Scene.Label(); });
		// The stats change after the labels wake, and one frame later the labels show the new
		// values.
		warrior.GetComponent<WarriorAI>().damage = 20;
		warrior.GetComponent<mobhealth>().MaxHealth = 65;
		Engine.Frame(1 / 60f);
		Assert.Equal("20", damage.Damagelabel.text);
		Assert.Equal("65", health.HPlabel.text);

		// The first click closes the clicked panel and hides its three stats, and the second
		// reopens them; the panel never clicked reports isopen false.
		var first = Stats();
		var second = Stats();
		Scene.Click(first);
		Assert.False(first.isopen || first.StatsDamage.activeSelf || first.StatsHealth.activeSelf || first.StatsCountWar.activeSelf);
		Scene.Click(first);
		Assert.True(first.isopen && first.StatsDamage.activeSelf && first.StatsHealth.activeSelf && first.StatsCountWar.activeSelf);
		Assert.False(second.isopen);
	}

	[Fact]
	public void BuyingAWarriorPaysClosesThePanelAddsItsButtonAndHidesItInTheMenu()
	{
		Scene.Fresh();
		globalcontroller.points = 25;
		globalcontroller.WarriorSimpleAdded = globalcontroller.WarriorTankAdded = globalcontroller.DonateDDAdded = globalcontroller.DonateTankAdded = 0;
		var panel = new GameObject("panel");
		var buttons = new GameObject("buttons");
		var buy = Scene.Add<warriormoneybuy>(b =>
		{
			b.PanelToClose = panel;
			b.ParentPanel = buttons;
			b.WarriorTypeGUI = Engine.Prefab("button");
			b.WarriorCostMoney = 20;
			b.WarriorType = Warrior();
			b.Damage = Scene.Label();
			b.Health = Scene.Label();
			b.Cost = Scene.Label();
		});
		Engine.Frame(1 / 60f);
		Assert.Equal("10 50 20", buy.Damage.text + " " + buy.Health.text + " " + buy.Cost.text);
		// Only one of the two clicks goes through: 25 points pay 20, the panel closes, one button
		// is added and the simple warrior count is 1.
		Scene.Click(buy);
		Scene.Click(buy);
		Assert.Equal(5, globalcontroller.points);
		Assert.False(panel.activeSelf);
		Assert.Equal(1, buttons.transform.childCount);
		Assert.Equal(1, globalcontroller.WarriorSimpleAdded);

		var donate = Scene.Add<warriorrubybuy>(b =>
		{
			b.PanelToClose = panel;
			b.ParentPanel = buttons;
			b.WarriorTypeGUI = Engine.Prefab("button");
			b.WarriorCostRuby = 5;
			b.WarriorType = Warrior();
			b.Damage = Scene.Label();
			b.Health = Scene.Label();
			b.Cost = Scene.Label();
			b.isTank = 1;
		});
		// With isTank 1 the ruby buy marks the donate tank as added, and points fall from 5 to 0.
		Scene.Click(donate);
		Assert.Equal(0, globalcontroller.points);
		Assert.Equal(1, globalcontroller.DonateTankAdded);

		var menu = Scene.Add<warriorbuymenu>(m =>
		{
			m.Warrior1 = Scene.Inactive();
			m.Warrior2 = Scene.Inactive();
			m.Warrior3 = Scene.Inactive();
			m.Warrior4 = Scene.Inactive();
		});
		// With those two flags set, the first click shows the second and fourth entries, and the
		// next click hides them.
		Scene.Click(menu);
		Assert.Equal(new[] { false, true, false, true }, new[] { menu.Warrior1.activeSelf, menu.Warrior2.activeSelf, menu.Warrior3.activeSelf, menu.Warrior4.activeSelf });
		Scene.Click(menu);
		Assert.False(menu.Warrior2.activeSelf || menu.Warrior4.activeSelf);
	}

	[Fact]
	public void RubiesLoadFromPrefsAreSavedEveryThreeSecondsAndEachGiftComesOnce()
	{
		Scene.Fresh();
		// Saving and resetting puts 7 in the prefs before playerpurchases wakes and loads it.
		PlayerPrefs.SetInt("Ruby", 7);
		PlayerPrefs.Save();
		Engine.Reset();
		Scene.Add<playerpurchases>();
		Assert.Equal(7, playerpurchases.rubies);
		var label = Scene.Add<rialcountlabel>(l => l.labelrials = Scene.Label());
		Scene.Add<rubyforedu>();
		Scene.Add<rubyforedu2>();
		Engine.Frame(1 / 60f);
		// The two gift components add 20 rubies in all, 7 to 27; a second rubyforedu added later
		// adds none. Within about three seconds the total is written and survives Engine.Reset.
		Scene.Add<rubyforedu>();
		Engine.Run(3.1f);
		Assert.Equal("27", label.labelrials.text);
		Engine.Reset();
		Assert.Equal(27, PlayerPrefs.GetInt("Ruby"));
	}

	[Fact]
	public void ARubyBuysTwentyPointsAndWithoutOneAMessageShowsForTwoSeconds()
	{
		Scene.Fresh();
		// One ruby buys 20 points, taking 5 to 25. The next click, with no rubies left, shows the
		// message, which is empty again by 2.1 s.
		playerpurchases.rubies = 1;
		globalcontroller.points = 5;
		var exchange = Scene.Add<rial01tomoney>(e =>
		{
			e.Riallabel = Scene.Label();
			e.Moneylabel = Scene.Label();
			e.Message = Scene.Label();
		});
		Scene.Click(exchange);
		Assert.Equal("0 25", exchange.Riallabel.text + " " + exchange.Moneylabel.text);
		Scene.Click(exchange);
		Assert.Equal(25, globalcontroller.points);
		Assert.Equal("Недостаточно риалов", exchange.Message.text);
		Engine.Run(2.1f);
		Assert.Equal("", exchange.Message.text);
	}

	[Fact]
	public void TopUpDialogOpensAddsFiftyRubiesAndCloses()
	{
		Scene.Fresh();
		playerpurchases.rubies = 3;
		var confirm = Scene.Inactive("confirm");
		var shop = new GameObject("shop");
		// The buy button opens the confirm panel. Confirming adds 50 to the 3 rubies and closes
		// it, and rialconfclose closes every panel in its array.
		Scene.Click(Scene.Add<rialbuy50>(b => b.rialconfirmpanel = confirm));
		Assert.True(confirm.activeSelf);
		var add = Scene.Add<rialadd50>(a => { a.RialConf = confirm; a.Riallabel = Scene.Label(); });
		Scene.Click(add);
		Assert.Equal("53", add.Riallabel.text);
		Assert.False(confirm.activeSelf);

		confirm.SetActive(true);
		Scene.Click(Scene.Add<rialconfclose>(c => c.RialConf = new[] { confirm, shop }));
		Assert.False(confirm.activeSelf || shop.activeSelf);
	}
}
