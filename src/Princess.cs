/*
 * Keeps the princess's state as a string, "Wait" or "Walk", which other scripts poll through
 * Status() each frame. CheckWaitStatus turns a camera change from "Wait" to "Moving" into a single
 * switch to "Walk". MoveToNextStage then steps the princess toward the stage's upper-right corner
 * until she is close, then returns her to "Wait".
 */
using UnityEngine;

public class Princess : MonoBehaviour
{
	string CurrentStatus;
	Vector3 InitialPos;
	protected Animator animator; 

	SpriteRenderer KickBalloon;
	public Sprite Kick;
	public Sprite Stand;
	public Sprite Voice;

	bool IsWalkingAllow;

	public string Status(){
		// The animator is only assigned here, so the StartWalk, StopWalk, StartKick and StopKick
		// methods need Status() to have been called at least once first.
		this.animator = GetComponent<Animator> ();
		return CurrentStatus;		
	}
	// Use this for initialization
	void Start ()
	{
		KickBalloon = GameObject.Find ("kick_balloon").GetComponent<SpriteRenderer> ();
		CurrentStatus = "Wait";

		InitialPos = transform.position;
	}

	
	// Update is called once per frame
	void Update ()
	{		
	}

	public void StartWalk(){
		animator.SetBool ("isWalking",true);
	}
	public void StopWalk(){
		animator.SetBool ("isWalking",false);
	}

	public void StartKick(){
		animator.SetBool ("KickAction",true);
	}
	public void StopKick(){
		animator.SetBool ("KickAction",false);
	}

	public void CheckWaitStatus(){
		//MainCameraを取得
		MainCamera MainCamera = GameObject.Find ("MainCamera").GetComponent<MainCamera> ();

		//もしMainCameraが動いていたら
		if (MainCamera.Status () == "Moving") {
			//歩き許可のフラグが立っていたら
			if (IsWalkingAllow) {
				//ひとつの行動につき一回しか通過できないようにするフラグを折る
				IsWalkingAllow = false;
				//プリンセスのステータスをWalkに設定
				CurrentStatus = "Walk";
				//歩くメソッドを呼ぶ
				StartWalk ();
			}	
		} else if (MainCamera.Status () == "Wait") {
			//歩き許可のフラグをたてる
			IsWalkingAllow = true;
		}
	}
		

	public void showGoSign(){
		//吹きだしを表示
		KickBalloon.sprite = Voice;
	}
	//吹きだし非表示メソッド
	public void HideGoSign(){
		KickBalloon.sprite = null;
	}

	//プリンセスの画像を蹴っている絵に変更する
	public void KickAction(){
		GetComponent<SpriteRenderer> ().sprite = Kick;
	}

	//プリンセスの画像を元に戻す
	public void Standing(){
		GetComponent<SpriteRenderer> ().sprite = Stand;
	}

	//次のステージに移動するメソッド
	public void MoveToNextStage(){
		//Stageを取得しstageの右上がどこにあるか、一つ前のステージの右上がどこか、左上はどこかを取り出す
		Stage Stage = GameObject.Find ("Stage").GetComponent<Stage> ();
		Vector3 StageRightUpPos = Stage.GetStageRightUpPos ();
		Vector3 PreviousRightUpPos = Stage.GetPreviousRightUpPos ();
		Vector3 StageLeftUpPos = Stage.GetStageLeftUpPos ();
		//移動先の場所として、"現在の右上"を"横にＸだけずらす"
		Vector3 TargetPos = Vector3.zero;
		// Each call covers one sixteenth of the remaining horizontal gap, so the approach slows
		// down; with the target at x 10 and the princess at 6.8, she moves 0.2 this call.
		TargetPos.x = StageRightUpPos.x - 1.4f;
		TargetPos.y = StageRightUpPos.y + 1.3f;
		//移動距離と移動先の情報を入れる
		Vector3 MoveDirection = new Vector3 ((TargetPos.x - transform.position.x) / 16, (TargetPos.y - transform.position.y) / 16, 0);
		//もしプリンセスが一つ前のステージの右上より手前か、今のステージの左上を超えていたらY方向に移動しない
		if (transform.position.x < PreviousRightUpPos.x) {
			MoveDirection.y = 0;
		} else if (transform.position.x > StageLeftUpPos.x) {
			MoveDirection.y = 0;
		} else {
			// Only between the previous stage's upper-right x and this stage's upper-left x does
			// she also close a third of the vertical gap per call.
			MoveDirection.y = (TargetPos.y - transform.position.y)/3;
		}
		//向きを移動先に移動し
		transform.Translate (MoveDirection);
		//もしプリンセスと右上の差が0.1未満になったら歩かないようにステータスを書き換える
		if (TargetPos.x - transform.position.x < 0.1f) {
			// Reached once less than 0.1 of the horizontal gap remains; the walk ends and kicking
			// is enabled.
			CurrentStatus = "Wait";
			//歩くフラグ折る
			StopWalk ();
			//キック攻撃できるようにする
			ActionHelper.allowKick=true;
		}
	}

	//プリンセスを元の位置に戻す
	public void Initialize(){
		transform.position = InitialPos;
		CurrentStatus = "Wait";
		// Cleared so the camera must report "Wait" again before another walk can begin.
		IsWalkingAllow = false;

	}

	//プリンセスがサインエリアに入ったら
	void OnTriggerEnter2D(Collider2D other){
		//もしプリンセスがウォークならば
		if (CurrentStatus == "Walk") {
			if (other.tag == "Steward") {
				int status = 0;
				// Only while walking, a collider tagged "Steward" is sent SetStatus with 0 and
				// then Swang.
				other.SendMessage("SetStatus",status);
				other.SendMessage("Swang");


			}
		}
	}

}
