/*
 * Plays clips[num] once through this object's AudioSource; a num outside clips throws.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour
{
	public AudioClip[] clips;

	public void PlaySE(int num)
	{
		GetComponent<AudioSource>().PlayOneShot(clips[num]);
	}
}
