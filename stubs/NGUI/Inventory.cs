// Stand-in for NGUI's inventory classes, written from their callers in EquipItems,
// EquipRandomItem and UIEquipmentSlot: base items, game items, equipment slots, the item
// databases of the scene, and the item slot that swaps its item with the pointer's on a click.
using System.Collections.Generic;
using UnityEngine;

public class InvBaseItem
{
	public enum Slot { None, Weapon, Shield, Body, Head }

	public int id;
	public Slot slot;
	public int minItemLevel;
	public int maxItemLevel;
}

public class InvGameItem
{
	public enum Quality { Broken, Poor, Worn, Plain, Sound, Fine, Keen, Choice, Superb, Rare, Epic, Legend }

	public InvBaseItem baseItem;
	public int id;
	public Quality quality;
	public int itemLevel;

	public InvGameItem(int id, InvBaseItem baseItem)
	{
		this.id = id;
		this.baseItem = baseItem;
	}
}

public class InvEquipment : MonoBehaviour
{
	Dictionary<InvBaseItem.Slot, InvGameItem> items = new Dictionary<InvBaseItem.Slot, InvGameItem>();

	/// <summary>Puts the item into its base item's slot; returns what was there.</summary>
	public InvGameItem Equip(InvGameItem item) { return Replace(item.baseItem.slot, item); }

	public InvGameItem GetItem(InvBaseItem.Slot slot) { return items.ContainsKey(slot) ? items[slot] : null; }

	public InvGameItem Replace(InvBaseItem.Slot slot, InvGameItem item)
	{
		InvGameItem previous = GetItem(slot);
		items[slot] = item;
		return previous;
	}
}

public class InvDatabase : MonoBehaviour
{
	static List<InvDatabase> databases = new List<InvDatabase>();

	public List<InvBaseItem> items = new List<InvBaseItem>();

	/// <summary>The databases of the scene.</summary>
	public static List<InvDatabase> list { get { databases.RemoveAll(d => !d); return databases; } }

	void Awake() { databases.Add(this); }

	public static InvBaseItem FindByID(int id)
	{
		foreach (InvDatabase database in list)
			foreach (InvBaseItem item in database.items)
				if (item.id == id) return item;
		return null;
	}
}

public static class NGUITools
{
	/// <summary>The maximum is included.</summary>
	public static int RandomRange(int min, int max) { return Random.Range(min, max + 1); }
}

public abstract class UIItemSlot : MonoBehaviour
{
	/// <summary>The item that the pointer holds.</summary>
	public static InvGameItem draggedItem;

	protected abstract InvGameItem observedItem { get; }

	protected abstract InvGameItem Replace(InvGameItem item);

	void OnClick()
	{
		if (draggedItem != null || observedItem != null) draggedItem = Replace(draggedItem);
	}
}
