// Stand-in for the NGUI UI kit's inventory example: InvBaseItem, InvGameItem, InvDatabase, InvEquipment.
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// An item template of a database.
/// </summary>
[System.Serializable]
public class InvBaseItem
{
	public int id;
	public string name;
	public int minItemLevel = 1;
	public int maxItemLevel = 50;
}

/// <summary>
/// An item made from a template, with its own quality and level.
/// </summary>
[System.Serializable]
public class InvGameItem
{
	/// <summary>
	/// Twelve grades, worst first.
	/// </summary>
	public enum Quality
	{
		Broken,
		Poor,
		Worn,
		Common,
		Sturdy,
		Fine,
		Improved,
		Crafted,
		Superior,
		Enchanted,
		Epic,
		Legendary,
	}

	public int baseItemID;
	public InvBaseItem baseItem;
	public Quality quality = Quality.Common;
	public int itemLevel = 1;

	public InvGameItem (int id, InvBaseItem bi)
	{
		baseItemID = id;
		baseItem = bi;
	}
}

/// <summary>
/// A list of item templates placed in the scene.
/// </summary>
public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>
	/// The active databases of the scene.
	/// </summary>
	static public InvDatabase[] list
	{
		get
		{
			List<InvDatabase> dbs = new List<InvDatabase>();

			foreach (Object o in Object.FindObjectsOfType(typeof(InvDatabase)))
			{
				InvDatabase db = o as InvDatabase;
				if (db != null) dbs.Add(db);
			}
			return dbs.ToArray();
		}
	}

	/// <summary>
	/// The first template with that id in the active databases, or null.
	/// </summary>
	static public InvBaseItem FindByID (int id)
	{
		foreach (InvDatabase db in list)
			foreach (InvBaseItem item in db.items)
				if (item != null && item.id == id) return item;
		return null;
	}
}

/// <summary>
/// The items a character wears.
/// </summary>
public class InvEquipment : MonoBehaviour
{
	List<InvGameItem> mItems = new List<InvGameItem>();

	/// <summary>
	/// Items equipped so far, in the order they were put on.
	/// </summary>
	public List<InvGameItem> equippedItems { get { return mItems; } }

	/// <summary>
	/// Puts the item on; one made from the same template comes off first.
	/// </summary>
	public void Equip (InvGameItem item)
	{
		if (item == null) return;
		mItems.RemoveAll(i => i.baseItem == item.baseItem);
		mItems.Add(item);
	}
}
