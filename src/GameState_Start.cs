///====================
/// Start state
///====================
public class GameState_Start : State<GameController>
{
	//---------------
	//ó‘ÔŠJnˆ—
	//---------------
	public override void OnEnter()
	{
	}



	//---------------
	//ó‘ÔI—¹”’í
	//---------------
	public override void OnExit()
	{
	}


	//---------------
	//XVˆ—
	//---------------
	void Update()
	{
		// Play state‚Ö
		Owner.ChangeState(GameController.STATE.PLAY);
	}
}
