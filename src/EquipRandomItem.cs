/*
 * On click, picks a random entry from the first database's item list, gives it a random quality
 * and level, and equips it; nothing happens without equipment or with an empty list.
 */
using UnityEngine;

/// <summary>
/// Example script showing how equip a random item from the list.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;
		var list = InvDatabase.list[0].items;
		if (list.Count == 0) return;

		int itemLevel = 12;
		// The integer Random.Range excludes its upper bound, so the index stays inside the list.
		int databaseIndex = Random.Range(0, list.Count);
		InvBaseItem baseItem = list[databaseIndex];
		InvGameItem item = new InvGameItem(databaseIndex, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, itemLevel);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
