using UnityEngine;

/// <summary>
/// After you set the reference to the equipment you want, this script can be used to detect clicks that equip the item of your choosing.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		// Items come only from the first database; an empty list returns before Random.Range.
		var list = InvDatabase.list[0].items;
		if (list.Count == 0) return;
		int maxRarity = 12;

		// Find a random item index
		int random = Random.Range(0, list.Count);
				
		// Create an item based on this random item
		InvBaseItem baseItem = list[random];
		InvGameItem newItem = new InvGameItem(random, baseItem);
		// Quality rolls 0 through 11, since the integer Random.Range excludes its maximum.
		newItem.quality = (InvGameItem.Quality)Random.Range(0, maxRarity);
		newItem.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(newItem);
	}
}
