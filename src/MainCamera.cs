using UnityEngine;

/// <summary>
/// Follows the stages: each frame moves toward the current stage's top left, its own z kept.
/// </summary>
public class MainCamera : MonoBehaviour
{
	public float speed = 6;

	void Update()
	{
		transform.position = Vector3.MoveTowards(transform.position, Target(), speed * Time.deltaTime);
	}

	public string Status()
	{
		return transform.position == Target() ? "Wait" : "Moving";
	}

	Vector3 Target()
	{
		Vector3 target = GameObject.Find("Stage").GetComponent<Stage>().GetStageLeftUpPos();
		target.z = transform.position.z;
		return target;
	}
}
