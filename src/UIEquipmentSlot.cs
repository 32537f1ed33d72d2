/*
 * Item slot that shows and swaps the item held in one slot of an InvEquipment.
 */
using UnityEngine;

//================================================================================
//equipment item slot
//================================================================================
[AddComponentMenu("NGUI/Examples/UI Equipment Slot")]
public class UIEquipmentSlot : UIItemSlot
{
	//対象のインベントリ
	public InvEquipment equipment;
	//対象のアイテムスロット
	public InvBaseItem.Slot slot;

	protected override InvGameItem observedItem { get { return (equipment != null) ? equipment.GetItem(slot) : null; } }

	protected override InvGameItem Replace (InvGameItem item)
	{
		// Without equipment, the offered item is returned unchanged and the slot shows nothing.
		return (equipment != null) ? equipment.Replace(slot, item) : item;
	}
}
