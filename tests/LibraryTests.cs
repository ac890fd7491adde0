/*
 * Checks components and helpers outside the battle rules: chat bubbles, item equipping, award
 * records and the State hooks. The item test captures Console.Error to see warnings. The award and
 * State tests build plain objects without Scene or Engine.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

public class LibraryTests
{
	[Fact]
	public void ChatParticipantGetsABubbleUnderTheHudRootThatFollowsIt()
	{
		Scene.Fresh();
		var root = Scene.Add<HUDRoot>();
		var manager = Scene.Add<ChatManager>();
		var bubble = Engine.Prefab("bubble");
		var text = new GameObject("text");
		text.AddComponent<HUDText>();
		text.transform.parent = bubble.transform;
		var talker = Scene.Add<ChatParticipant>(p => p.prefab = bubble);
		talker.transform.position = new Vector3(3, 4, 0);
		// Two frames later the bubble is the root's first child at the talker's position, and the
		// manager lists the talker; comparing as text checks the exact coordinates.
		Engine.Frame(1 / 60f);
		Engine.Frame(1 / 60f);
		var shown = root.transform.GetChild(0).position;
		Assert.Equal("3 4", shown.x + " " + shown.y);
		Assert.NotNull(talker.hudText);
		Assert.Contains(talker, manager.participants);

		// Without a HUDRoot, a new participant destroys itself within a frame.
		UnityEngine.Object.Destroy(root.gameObject);
		Engine.Frame(1 / 60f);
		var alone = Scene.Add<ChatParticipant>(p => p.prefab = bubble);
		Engine.Frame(1 / 60f);
		Assert.True(alone == null);
	}

	[Fact]
	public void ItemsAreEquippedByIdAtRandomOnClickAndSwappedThroughASlot()
	{
		Scene.Fresh();
		var sword = new InvBaseItem { slot = InvBaseItem.Slot.Weapon, minItemLevel = 3, maxItemLevel = 5 };
		Scene.Add<InvDatabase>(d => d.items.Add(sword));
		var warnings = new StringWriter();
		var error = Console.Error;
		Console.SetError(warnings);
		EquipItems equip;
		try
		{
			// ID 0 resolves to the only database item and ID 7 does not, which produces a warning.
			// The component is gone after one frame, while the equipped item stays at a level from
			// 3 to 5.
			equip = Scene.Add<EquipItems>(e => e.itemIDs = new[] { 0, 7 });
			Engine.Frame(1 / 60f);
		}
		finally { Console.SetError(error); }
		var equipment = equip.gameObject.GetComponent<InvEquipment>();
		var item = equipment.GetItem(InvBaseItem.Slot.Weapon);
		Assert.Same(sword, item.baseItem);
		Assert.InRange(item.itemLevel, 3, 5);
		Assert.Contains("Can't resolve the item ID of 7", warnings.ToString());
		Assert.True(equip == null);

		// Clicking the slot takes the weapon off, and clicking again puts the same item back.
		var slot = Scene.Add<UIEquipmentSlot>(s => { s.equipment = equipment; s.slot = InvBaseItem.Slot.Weapon; });
		Scene.Click(slot);
		Assert.Null(equipment.GetItem(InvBaseItem.Slot.Weapon));
		Scene.Click(slot);
		Assert.Same(item, equipment.GetItem(InvBaseItem.Slot.Weapon));

		// The random equip makes a new item, but its base item must be the sword, the only one in
		// the database.
		Scene.Click(Scene.Add<EquipRandomItem>(r => r.equipment = equipment));
		var random = equipment.GetItem(InvBaseItem.Slot.Weapon);
		Assert.NotSame(item, random);
		Assert.Same(sword, random.baseItem);
	}

	[Fact]
	public void AwardRecordConvertsItsDateAndAchievementAndKeepsTypedFields()
	{
		var award = new PlayerAward(new Dictionary<string, object>
		{
			{ "date", 86400.0 },
			{ "awarded", new Dictionary<string, object> { { "name", "First blood" } } },
			{ "playername", "Ann" },
			{ "awards", 3 },
		});
		// A date of 86400 seconds is one day after the Unix epoch; keys not given stay null.
		Assert.Equal(new DateTime(1970, 1, 2), award.date);
		Assert.Equal("First blood", award.awarded["name"]);
		Assert.Equal("Ann", award.playername);
		Assert.Equal(3, award.awards);
		Assert.Null(award.source);

		var empty = new PlayerAward();
		// With no data, the date defaults to now.
		Assert.InRange(empty.date, DateTime.Now.AddMinutes(-1), DateTime.Now);
		Assert.Null(empty.awarded);

		var table = PlaytomicLegacyUtil.HashtableToDictionary<string, int>(new Hashtable { { "wins", 2 } });
		Assert.Equal(2, table["wins"]);
	}

	class Recorded : State
	{
		readonly List<string> log;

		public Recorded(List<string> log, Action enter, Action update, Action exit) : base(enter, update, exit) { this.log = log; }

		protected override void Enter() { log.Add("Enter"); }
		protected override void Update() { log.Add("Update"); }
		protected override void Exit() { log.Add("Exit"); }
	}

	[Fact]
	public void StateRunsTheGivenActionThenItsOwnHook()
	{
		var log = new List<string>();
		// Each given action runs just before the subclass's matching hook, and null actions are
		// skipped.
		var state = new Recorded(log, () => log.Add("enter"), () => log.Add("update"), () => log.Add("exit"));
		state.StateEnter();
		state.StateUpdate();
		state.StateExit();
		Assert.Equal(new[] { "enter", "Enter", "update", "Update", "exit", "Exit" }, log);

		log.Clear();
		var bare = new Recorded(log, null, null, null);
		bare.StateEnter();
		bare.StateUpdate();
		bare.StateExit();
		Assert.Equal(new[] { "Enter", "Update", "Exit" }, log);
	}
}
