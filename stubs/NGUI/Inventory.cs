// A small replacement for NGUI's inventory example (base items, game items, equipment and the
// item database) that the equipment scripts call, written from those callers.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body, Head }

	public Slot slot;
	public int minItemLevel;
	public int maxItemLevel;
}

public class InvGameItem
{
	/// <summary>Twelve grades, from worst to best.</summary>
	public enum Quality { Broken, Cursed, Damaged, Worn, Sturdy, Polished, Improved, Crafted, Superior, Enchanted, Epic, Legendary }

	public readonly int id;
	public readonly InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem (int id, InvBaseItem baseItem) { this.id = id; this.baseItem = baseItem; }
}

public class InvEquipment : MonoBehaviour
{
	readonly Dictionary<InvBaseItem.Slot, InvGameItem> mItems = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>Puts the item into its base item's slot.</summary>
	public InvGameItem Equip (InvGameItem item) { return Replace(item.baseItem.slot, item); }

	/// <summary>Puts the item into the slot and returns the one it replaced.</summary>
	public InvGameItem Replace (InvBaseItem.Slot slot, InvGameItem item)
	{
		var previous = GetItem(slot);
		mItems[slot] = item;
		return previous;
	}

	public InvGameItem GetItem (InvBaseItem.Slot slot)
	{
		InvGameItem item;
		return mItems.TryGetValue(slot, out item) ? item : null;
	}
}

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>The item databases in the scene.</summary>
	static public InvDatabase[] list { get { return FindObjectsOfType<InvDatabase>(); } }

	/// <summary>An item's ID is its index in the first database's items; null when there is none.</summary>
	static public InvBaseItem FindByID (int id)
	{
		var databases = list;
		if (databases.Length == 0 || id < 0 || id >= databases[0].items.Count) return null;
		return databases[0].items[id];
	}
}
