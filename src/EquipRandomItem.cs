/*
 * On click, equips a random item from the first database list with random quality and level, and
 * does nothing for an empty list.
 */
using UnityEngine;
using System.Collections.Generic;

[AddComponentMenu("NGUI/Examples/Equip Random Item")]
public class EquipRandomItem : MonoBehaviour
{
	public InvEquipment equipment;

	void OnClick ()
	{
		if (equipment == null) return;

		List<InvBaseItem> items = InvDatabase.list[0].items;
		if (items.Count == 0) return;

		int maxQuality = 12;
		int randomIndex = Random.Range(0, items.Count);
		InvBaseItem baseItem = items[randomIndex];

		// The item's list index is used as its ID.
		InvGameItem item = new InvGameItem(randomIndex, baseItem);
		item.quality = (InvGameItem.Quality)Random.Range(0, maxQuality);
		item.itemLevel = NGUITools.RandomRange(baseItem.minItemLevel, baseItem.maxItemLevel);
		equipment.Equip(item);
	}
}
