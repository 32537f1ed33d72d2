/*
 * Checks single game components on fresh GameObjects, each test starting with Scene.Clear and
 * driven by Scene.RunFrame or SendMessage("OnClick"). Sword registers a weapon with id 7 in a new
 * InvDatabase so equipping code can resolve that id. The tests cover the colour animators,
 * EquipItems, EquipRandomItem and UIEquipmentSlot, including clicks and frames that run while
 * their target sprite or equipment is absent.
 */
using UnityEngine;
using Xunit;

public class ComponentTests
{
	/// <summary>
	/// Adds a new Database object on each call; the level range 3 to 5 is what the rolled itemLevel
	/// in EquipItemsEquipsKnownIdsWarnsAboutOthersAndRemovesItself is checked against.
	/// </summary>
	static InvBaseItem Sword()
	{
		InvBaseItem sword = new InvBaseItem { id = 7, slot = InvBaseItem.Slot.Weapon, minItemLevel = 3, maxItemLevel = 5 };
		new GameObject("Database").AddComponent<InvDatabase>().items.Add(sword);
		return sword;
	}

	[Fact]
	public void ColourAnimatorsWriteTheirColourToTheirOwnSprite()
	{
		Scene.Clear();
		Color red = new Color(1, 0, 0, 1), blue = new Color(0, 0, 1, 1);
		GameObject label = new GameObject("Label");
		exSpriteFont font = label.AddComponent<exSpriteFont>();
		font.useOutline = true;
		EX2D_AnimateFontColor fontColor = label.AddComponent<EX2D_AnimateFontColor>();
		GameObject picture = new GameObject("Picture");
		exSprite sprite = picture.AddComponent<exSprite>();
		EX2D_AnimateSpriteColor spriteColor = picture.AddComponent<EX2D_AnimateSpriteColor>();
		// An animator with no exSprite beside it must let frames run without failing.
		new GameObject("Nothing").AddComponent<EX2D_AnimateSpriteColor>();
		// The first frame runs before any colour is set, so the writes checked below happen on a
		// later frame, not only when the components start.
		Scene.RunFrame();
		fontColor.color = red;
		fontColor.outLineColor = blue;
		spriteColor.color = red;
		Scene.RunFrame();
		Assert.Equal(red, font.topColor);
		Assert.Equal(red, font.botColor);
		Assert.Equal(blue, font.outlineColor);
		Assert.Equal(red, sprite.color);
		// With useOutline off, the new outline colour red must not reach the font, so outlineColor
		// stays blue from the previous frame.
		font.useOutline = false;
		fontColor.outLineColor = red;
		Scene.RunFrame();
		Assert.Equal(blue, font.outlineColor);
	}

	[Fact]
	public void EquipItemsEquipsKnownIdsWarnsAboutOthersAndRemovesItself()
	{
		Scene.Clear();
		// Cleared so the warning assert only sees lines logged by this test.
		Debug.lines.Clear();
		InvBaseItem sword = Sword();
		GameObject hero = new GameObject("Hero");
		// Id 7 is the sword from Sword; id 8 is in no database and should produce the warning
		// checked below.
		hero.AddComponent<EquipItems>().itemIDs = new int[] { 7, 8 };
		// One frame is enough to add InvEquipment, equip the sword and remove the EquipItems
		// component itself.
		Scene.RunFrame();
		InvGameItem item = hero.GetComponent<InvEquipment>().GetItem(InvBaseItem.Slot.Weapon);
		Assert.Same(sword, item.baseItem);
		Assert.InRange(item.itemLevel, 3, 5);
		Assert.InRange((int)item.quality, 0, 11);
		Assert.Contains("Warning: Can't resolve the item ID of 8", Debug.lines);
		Assert.Null(hero.GetComponent<EquipItems>());
	}

	[Fact]
	public void EquipRandomItemEquipsAnItemOfTheFirstDatabaseOnClick()
	{
		Scene.Clear();
		InvBaseItem sword = Sword();
		GameObject button = new GameObject("Button");
		EquipRandomItem equip = button.AddComponent<EquipRandomItem>();
		// With no equipment assigned, the first click must do nothing and not fail; only the click
		// after equipment is set equips the sword.
		button.SendMessage("OnClick");
		equip.equipment = new GameObject("Hero").AddComponent<InvEquipment>();
		button.SendMessage("OnClick");
		Assert.Same(sword, equip.equipment.GetItem(InvBaseItem.Slot.Weapon).baseItem);
	}

	[Fact]
	public void EquipmentSlotSwapsItsItemWithTheOneThePointerHolds()
	{
		Scene.Clear();
		GameObject slotObject = new GameObject("Slot");
		UIEquipmentSlot slot = slotObject.AddComponent<UIEquipmentSlot>();
		slot.slot = InvBaseItem.Slot.Weapon;
		InvGameItem held = new InvGameItem(7, Sword());
		UIItemSlot.draggedItem = held;
		// With no equipment set, the click leaves the held item on the pointer.
		slotObject.SendMessage("OnClick");
		Assert.Same(held, UIItemSlot.draggedItem);

		slot.equipment = new GameObject("Hero").AddComponent<InvEquipment>();
		// The first click moves the held item into the empty Weapon slot and clears the pointer;
		// the second click swaps it back out, leaving the slot empty.
		slotObject.SendMessage("OnClick");
		Assert.Null(UIItemSlot.draggedItem);
		Assert.Same(held, slot.equipment.GetItem(InvBaseItem.Slot.Weapon));
		slotObject.SendMessage("OnClick");
		Assert.Same(held, UIItemSlot.draggedItem);
		Assert.Null(slot.equipment.GetItem(InvBaseItem.Slot.Weapon));
	}
}
