/*
 * Gives the object's InvEquipment, adding one if absent, an item for each listed ID found in
 * InvDatabase, with random quality and level, then removes this component once the items are
 * equipped.
 */
using UnityEngine;

/// <summary>
/// Simple example script showing how equipment can be added to the player.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	// Use this for initialization
	void Start ()
	{
		if (this.itemIDs != null && this.itemIDs.Length > 0)
		{
			InvEquipment equip = this.GetComponent<InvEquipment>();
			
			if (equip == null)
			{
				equip = this.gameObject.AddComponent<InvEquipment>();
			}

			int maxQuality = 12;
			
			for (int i = 0, imax = this.itemIDs.Length; i < imax; ++i)
			{
				int id = this.itemIDs[i];
				InvBaseItem template = InvDatabase.FindByID(id);

				if (template != null)
				{
					InvGameItem item = new InvGameItem(id, template);
					// Random.Range with integer arguments excludes the maximum, so the quality
					// index runs from 0 to 11.
					item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
					item.itemLevel = NGUITools.RandomRange(template.minItemLevel, template.maxItemLevel);
					equip.Equip(item);
				}
				else
				{
					Debug.LogWarning("No item by index of " + id);
				}
			}
		}

		// Removes only this script component, not the game object.
		Destroy(this);
	}
}
