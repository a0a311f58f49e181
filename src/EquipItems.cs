/*
 * At start, builds an item for each ID in itemIDs, each with a random quality and a level in its
 * base item's range. It equips them on this object's InvEquipment, adding one if absent, then
 * removes this script.
 */
using UnityEngine;

/// <summary>
/// Example script showing an item being automatically equipped when the game starts.
/// </summary>

[AddComponentMenu("NGUI/Examples/Equip Items")]
public class EquipItems : MonoBehaviour
{
	public int[] itemIDs;

	void Start ()
	{
		if (itemIDs != null && itemIDs.Length > 0)
		{
			InvEquipment equipAgent = GetComponent<InvEquipment>();
			if (equipAgent == null) equipAgent = gameObject.AddComponent<InvEquipment>();

			int itemLevel = 12;
			for (int i = 0, imax = itemIDs.Length; i < imax; ++i)
			{
				int id = itemIDs[i];
				InvBaseItem baseItem = InvDatabase.FindByID(id);

				if (baseItem != null)
				{
					InvGameItem item = new InvGameItem(id, baseItem);
					item.quality = (InvGameItem.Quality)Random.Range(0, itemLevel);
					item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
					equipAgent.Equip(item);
				}
				else
				{
					// Unknown IDs are skipped with a warning, and the loop continues.
					Debug.LogWarning("Can't resolve the item ID of " + id);
				}
			}
		}
		Destroy(this);
	}
}
