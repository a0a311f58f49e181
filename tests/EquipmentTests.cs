/*
 * Plays the Equipment scene that the start builds. The tests check that the listed IDs are
 * equipped at start and the listing part is then gone, and that an equipment part is added where
 * none is. They also check that each click equips one database item, and that nothing is equipped
 * without equipment or items.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class EquipmentTests : Play
{
	static List<InvGameItem> Worn(string name) => Get<InvEquipment>(name).equippedItems;

	[Fact]
	public void ListedItemsAreEquippedAtStartAndAnUnknownIdIsLogged()
	{
		// ID 9 has no database entry, so only 0 and 2 are worn; item 2's base ranges from 30 to
		// 30, so its level is exactly 30.
		Assert.Contains("Can't resolve the item ID of 9", Run("Equipment", "wait 0.1"));
		Assert.Equal(new[] { 0, 2 }, Worn("Character").Select(i => i.id));
		Assert.All(Worn("Character"), i => Assert.InRange((int)i.quality, 0, 11));
		Assert.InRange(Worn("Character")[0].itemLevel, 1, 5);
		Assert.Equal(30, Worn("Character")[1].itemLevel);
		Assert.Null(Get<EquipItems>("Character"));
	}

	[Fact]
	public void AnEquipmentPartIsAddedWhereNoneIs()
	{
		Run("Equipment");
		new GameObject("Bare").AddComponent<EquipItems>().itemIDs = new[] { 1 };
		Do("wait 0.1");
		Assert.InRange(Worn("Bare").Single().itemLevel, 10, 20);
	}

	[Fact]
	public void EachClickEquipsOneItemOfTheDatabase()
	{
		Run("Equipment", "click Random Item", "click Random Item");
		var picked = Worn("Character").Skip(2).ToList();
		Assert.Equal(2, picked.Count);
		Assert.All(picked, i => Assert.InRange(i.itemLevel, i.baseItem.minItemLevel, i.baseItem.maxItemLevel));
		Assert.All(picked, i => Assert.InRange((int)i.quality, 0, 11));
	}

	[Fact]
	public void NothingIsEquippedFromAnEmptyListOrWithoutEquipment()
	{
		Run("Equipment", "wait 0.1");
		var random = Get<EquipRandomItem>("Random Item");
		random.equipment = null;
		// Do gives what was printed, so an empty result means the click printed nothing, not even
		// an error.
		Assert.Empty(Do("click Random Item"));
		random.equipment = Get<InvEquipment>("Character");
		Get<InvDatabase>("Database").items.Clear();
		Assert.Empty(Do("click Random Item"));
		Assert.Equal(2, Worn("Character").Count);
	}
}
