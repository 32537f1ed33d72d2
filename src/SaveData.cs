/*
 * Reads the best ranking point and the user name from PlayerPrefs into SystemSaveData the first
 * time the class is used. Save writes both back and flushes.
 */
using UnityEngine;

/// <summary>
/// The best result and the ranking's user name, kept like CustomSaveData.
/// </summary>
public class SaveData
{
	public class SystemData
	{
		public int CurrentRankingPoint;
		public string UserName;
	}

	public static SystemData SystemSaveData = Load();

	public static SystemData Load()
	{
		SystemData data = new SystemData();
		// A key that was never saved reads as 0 here.
		data.CurrentRankingPoint = PlayerPrefs.GetInt(Property.SaveVersion() + "CurrentRankingPoint");
		data.UserName = PlayerPrefs.GetString(Property.SaveVersion() + "UserName");
		return data;
	}

	public static void Save()
	{
		PlayerPrefs.SetInt(Property.SaveVersion() + "CurrentRankingPoint", SystemSaveData.CurrentRankingPoint);
		PlayerPrefs.SetString(Property.SaveVersion() + "UserName", SystemSaveData.UserName);
		PlayerPrefs.Save();
	}
}
