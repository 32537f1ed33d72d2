using UnityEngine;

/// <summary>
/// Calls into the device.
/// </summary>
public class Native
{
	public static void goReview()
	{
		Application.OpenURL("market://details?id=" + Property.BundleIdentifier);
	}
}
