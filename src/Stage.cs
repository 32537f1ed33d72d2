using UnityEngine;

/// <summary>
/// The stages, laid out as stairs from this object's position: each stage's top is topWidth wide
/// and the next one starts a step further.
/// </summary>
public class Stage : MonoBehaviour
{
	public Vector3 step = new Vector3(8, 2, 0);
	public float topWidth = 4;

	int stageNum = 1;
	bool gameStarted;

	public void StartGame()
	{
		stageNum = 1;
		gameStarted = true;
		GameObject.Find("Princess").GetComponent<Princess>().Initialize();
	}

	public bool isGameStarted()
	{
		return gameStarted;
	}

	public int GetStageNum()
	{
		return stageNum;
	}

	public void GameOver()
	{
		gameStarted = false;
	}

	public void SetStageForDebug(int num)
	{
		stageNum = num;
	}

	public Vector3 GetStageLeftUpPos()
	{
		return LeftUpPos(stageNum);
	}

	public Vector3 GetStageRightUpPos()
	{
		return LeftUpPos(stageNum) + new Vector3(topWidth, 0, 0);
	}

	public Vector3 GetPreviousRightUpPos()
	{
		return LeftUpPos(stageNum - 1) + new Vector3(topWidth, 0, 0);
	}

	Vector3 LeftUpPos(int num)
	{
		return transform.position + step * (num - 1);
	}
}
