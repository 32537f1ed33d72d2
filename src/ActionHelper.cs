using UnityEngine;

/// <summary>
/// Flags that the princess's actions read: the pause of a pressed button and whether she may kick.
/// </summary>
public class ActionHelper : MonoBehaviour
{
	public static bool onPause;
	public static bool allowKick;
}
