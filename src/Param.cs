using UnityEngine;

public class Param : MonoBehaviour
{
	/// <summary>
	/// Stages cleared: the current stage number less one.
	/// </summary>
	public int GetClearNum()
	{
		return GameObject.Find("Stage").GetComponent<Stage>().GetStageNum() - 1;
	}
}
