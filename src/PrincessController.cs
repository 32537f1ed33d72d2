/*
 * Each frame, once the stage has started and the game is not paused, drives the princess by her
 * status. In "Wait" she stops walking and watches the camera. In "Walk" kicking is disabled and
 * she advances toward the next stage.
 */
using UnityEngine;

public class PrincessController : MonoBehaviour
{
	string Status;
	SoundManager SoundManager;

	bool WalkingCheck;

	// Use this for initialization
	void Start ()
	{
		Status = "Wait";
		this.SoundManager=GameObject.Find("SoundManager").GetComponent<SoundManager>();
	}

	// Update is called once per frame
	void Update ()
	{
		//PrincessCtrlを取得
		Princess PrincessCtrl = GameObject.Find ("Princess").GetComponent<Princess> ();
		//Stageを取得
		Stage StageCtrl = GameObject.Find ("Stage").GetComponent<Stage> ();
		//ActionHelperを取得
		ActionHelper ActionHelper=GameObject.Find("MainCamera").GetComponent<ActionHelper>();
		//もしゲームが始まっていたら動く
		if (StageCtrl.isGameStarted () && !GameController.Pause) {
			switch (PrincessCtrl.Status()) {
			case "Wait":
				//足音を止める
				WalkingCheck=false;
				PrincessCtrl.StopWalk();
				PrincessCtrl.CheckWaitStatus();

				break;
			case "Walk":
				//歩きなう攻撃不能
				ActionHelper.allowKick=false;
				//足音を鳴らす
				if(!WalkingCheck){
					// WalkingCheck starts sound effect 4 once per walk; it is reset whenever she
					// is back in "Wait".
					this.SoundManager.PlaySE(4);
					WalkingCheck=true;
				}

				PrincessCtrl.MoveToNextStage();

				break;

			}
		}
	}
}
