/*
 * Pause state whose only effect is clearing ActionHelper.onPause on exit.
 */
using UnityEngine;


///====================
/// Pause state
///====================
public class GameState_Pause : State<GameController>
{
	//---------------
	//ó‘ÔŠJnˆ—
	//---------------
	public override void OnEnter()
	{
	}


	//---------------
	//ó‘ÔI—¹ˆ—
	//---------------
	public override void OnExit()
	{
        // The GUI controller sets this flag whenever a touch begins on a button.
        ActionHelper.onPause = false;
	}


	//---------------
	//XVˆ—
	//---------------
	void Update()
	{
	}
}
