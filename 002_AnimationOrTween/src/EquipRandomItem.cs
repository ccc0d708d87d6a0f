using UnityEngine;

/// <summary>
/// Attach to a button to allow equipping a random item from the InvDatabase, randomized on click.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	/// <summary>
	/// Equipment component that will receive the random item.
	/// </summary>

	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null)
		{
			return;
		}

		// Items are drawn only from the first database in InvDatabase.list, and the item's index
		// in that list becomes its item ID.
		var items = InvDatabase.list[0].items;

		if (items.Count == 0)
		{
			return;
		}

		int maxQuality = 12;
		// The integer Random.Range excludes its upper bound, so the index is 0..Count-1 and the
		// quality below is 0..11.
		int itemID = Random.Range(0, items.Count);
		var item = items[itemID];

		InvGameItem gi = new InvGameItem(itemID, item);
		gi.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		gi.itemLevel = NGUITools.RandomRange(item.minItemLevel, item.maxItemLevel);
		equipment.Equip(gi);
	}
}
