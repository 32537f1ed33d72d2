/*
 * Reads the three save fields from PlayerPrefs into save_field the first time the class is used.
 * Callers change that object, then call Save to write all three back and flush.
 */
using UnityEngine;

/// <summary>
/// Play count and flags, kept in PlayerPrefs under keys that start with Property.SaveVersion().
/// </summary>
public class CustomSaveData
{
	public class SaveField
	{
		public int playGameCount;
		public bool tutorialFlag;
		public bool reviewFlag;
	}

	public static SaveField save_field = Load();

	public static SaveField Load()
	{
		SaveField field = new SaveField();
		field.playGameCount = PlayerPrefs.GetInt(Property.SaveVersion() + "playGameCount");
		// Each flag is stored as 1 or 0. A missing key reads as 0, and any value other than 1 also
		// reads as false.
		field.tutorialFlag = PlayerPrefs.GetInt(Property.SaveVersion() + "tutorialFlag") == 1;
		field.reviewFlag = PlayerPrefs.GetInt(Property.SaveVersion() + "reviewFlag") == 1;
		return field;
	}

	public static void Save()
	{
		PlayerPrefs.SetInt(Property.SaveVersion() + "playGameCount", save_field.playGameCount);
		PlayerPrefs.SetInt(Property.SaveVersion() + "tutorialFlag", save_field.tutorialFlag ? 1 : 0);
		PlayerPrefs.SetInt(Property.SaveVersion() + "reviewFlag", save_field.reviewFlag ? 1 : 0);
		PlayerPrefs.Save();
	}
}
