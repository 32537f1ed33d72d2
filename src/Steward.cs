using UnityEngine;

/// <summary>
/// Receives the princess's messages when she walks into it.
/// </summary>
public class Steward : MonoBehaviour
{
	// 0 stops it.
	public int status;

	public void SetStatus(int status)
	{
		this.status = status;
	}

	public void Swang()
	{
		GetComponent<Animator>().SetBool("Swang", true);
	}
}
