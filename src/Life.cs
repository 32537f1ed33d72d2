/*
 * Holds two debug flags: SwitchUndeadForDebug toggles undead, and DeadForDebug sets dead.
 */
using UnityEngine;

public class Life : MonoBehaviour
{
	public bool undead;
	public bool dead;

	public bool GetUndeadForDebug()
	{
		return undead;
	}

	public void SwitchUndeadForDebug()
	{
		undead = !undead;
	}

	public void DeadForDebug()
	{
		dead = true;
	}
}
