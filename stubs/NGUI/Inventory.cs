// Stands in for NGUI (not NGUI itself): the inventory classes that EquipItems and EquipRandomItem call, written from those callers.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class InvBaseItem
{
	public int minItemLevel;
	public int maxItemLevel;
}

public class InvGameItem
{
	/// <summary>The callers draw a quality from 0 to 11.</summary>
	public enum Quality { }

	public readonly int id;
	public readonly InvBaseItem baseItem;
	public Quality quality;
	public int itemLevel;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}
}

public class InvDatabase : MonoBehaviour
{
	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>The databases in the loaded scene.</summary>
	public static InvDatabase[] list =>
		Player.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<InvDatabase>()).Where(d => d != null).ToArray();

	/// <summary>The item at index id of the first database, or null where there is none.</summary>
	public static InvBaseItem FindByID(int id)
	{
		var items = list.FirstOrDefault()?.items;
		return items != null && id >= 0 && id < items.Count ? items[id] : null;
	}
}

public class InvEquipment : MonoBehaviour
{
	public readonly List<InvGameItem> equippedItems = new List<InvGameItem>();

	public void Equip(InvGameItem item) => equippedItems.Add(item);
}

public static class NGUITools
{
	/// <summary>Both min and max can come.</summary>
	public static int RandomRange(int min, int max) => Random.Range(min, max + 1);
}
