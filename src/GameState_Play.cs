/*
 * Play state. Entering starts the stage, and when Property.debugMenu is on it draws debug buttons
 * that show the clear count, flip the undead debug switch and jump straight to game over at fixed
 * stage numbers.
 */
using UnityEngine;


///====================
/// Play state
///====================
public class GameState_Play : State<GameController>
{
	//-GUIƒfƒoƒbƒO—p
	Param debugParam;
	Stage debugStage;
	Life debugLife;

	//---------------
	//ó‘ÔŠJnˆ—
	//---------------
	public override void OnEnter()
	{
		GameObject.Find ("Stage").GetComponent<Stage> ().StartGame ();
	}


	//---------------
	//ó‘ÔI—¹ˆ—
	//---------------
	public override void OnExit()
	{
	}



	//---------------
	//GUI•`‰æˆ—
	//---------------
	void OnGUI()
	{
		if (!enabled) {
			return;
		}

		// •`‰æˆ—
		if (!Property.debugMenu) {
			return;
		}

		// À•W‚Ì•Ï–Í
		float scaleX = Screen.width  / Property.screen.x;
		float scaleY = Screen.height / Property.screen.y;
		
		// ƒfƒoƒbƒOˆ—
		if (debugParam == null) {
			// Lookups are cached after the first successful find.
			debugParam = GameObject.Find("Param").GetComponent<Param>();
		}
		if (debugStage == null) {
			debugStage = GameObject.Find("Stage").GetComponent<Stage>();
		}
		if (debugLife  == null) {
			debugLife  = GameObject.Find("Life" ).GetComponent<Life >();
		}
		// The clear-count button is display only, and its click is not checked.
		GUI.Button(new Rect(0, 90, 128 * scaleX, 48 * scaleY), "Clear = " + debugParam.GetClearNum().ToString());
		// The label shows the current undead flag, and clicking flips it.
		if (GUI.Button(new Rect(0, 90+ 48 * scaleY, 128 * scaleX, 48 * scaleY), debugLife.GetUndeadForDebug() ? "UnDead" : "Dead")) {
			debugLife.SwitchUndeadForDebug();
		}
		// Each Rank button kills the player, ends the stage, sets a fixed stage number and
		// switches to GAMEOVER, whose Update then builds the game-over screen from that stage.
		if (GUI.Button(new Rect(0, 90+ 96 * scaleY, 128 * scaleX, 48 * scaleY), "Rank1")) {
			debugLife.DeadForDebug();
			debugStage.GameOver();
			debugStage.SetStageForDebug(16);
			Owner.ChangeState(GameController.STATE.GAMEOVER);
		}
		if (GUI.Button(new Rect(128 * scaleX, 90+ 96 * scaleY, 128 * scaleX, 48 * scaleY), "Rank2")) {
			debugLife.DeadForDebug();
			debugStage.GameOver();
			debugStage.SetStageForDebug(25);
			Owner.ChangeState(GameController.STATE.GAMEOVER);
		}
		if (GUI.Button(new Rect(256 * scaleX, 90+ 96 * scaleY, 128 * scaleX, 48 * scaleY), "Rank3")) {
			debugLife.DeadForDebug();
			debugStage.GameOver();
			debugStage.SetStageForDebug(46);
			Owner.ChangeState(GameController.STATE.GAMEOVER);
		}
		if (GUI.Button(new Rect(0, 90+144 * scaleY, 128 * scaleX, 48 * scaleY), "Rank4")) {
			debugLife.DeadForDebug();
			debugStage.GameOver();
			debugStage.SetStageForDebug(61);
			Owner.ChangeState(GameController.STATE.GAMEOVER);
		}
		if (GUI.Button(new Rect(128 * scaleX, 90+144 * scaleY, 128 * scaleX, 48 * scaleY), "Rank5")) {
			debugLife.DeadForDebug();
			debugStage.GameOver();
			debugStage.SetStageForDebug(76);
			Owner.ChangeState(GameController.STATE.GAMEOVER);
		}
		if (GUI.Button(new Rect(256 * scaleX, 90+144 * scaleY, 128 * scaleX, 48 * scaleY), "Rank6")) {
			debugLife.DeadForDebug();
			debugStage.GameOver();
			debugStage.SetStageForDebug(101);
			Owner.ChangeState(GameController.STATE.GAMEOVER);
		}
	
	}

	//---------------
	//XVˆ—
	//---------------
	void Update()
	{


	}
}
