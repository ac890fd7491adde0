using UnityEngine;

/// <summary>
/// Helper script that makes it easy to automatically equip the desired items.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		// A null or empty list skips equipping but still reaches the Destroy below.
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment eq = GetComponent<InvEquipment>();
			if (eq == null) eq = gameObject.AddComponent<InvEquipment>();

			// The integer Random.Range excludes its maximum, so qualities 0 through 11 are rolled.
			int maxRarity = 12;

			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int itemID = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(itemID);

				if (baseItem != null)
				{
					// Create this item
					InvGameItem item = new InvGameItem(itemID, baseItem);
					
					// Give it a random quality
					item.quality = (InvGameItem.Quality)Random.Range(0, maxRarity);

					// Roll for some level
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);

					// Equip it
					eq.Equip(item);
				}
				else
				{
					// Unknown IDs are skipped; the rest still get equipped.
					Debug.LogWarning("Can't resolve the item ID of " + itemID);
				}
			}
		}

		// Remove this script as there is nothing left for it to do
		Destroy(this);
	}
}
