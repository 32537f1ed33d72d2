///====================
/// Wait state
///====================
public class GameState_Wait : State<GameController>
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
	}

	
	//---------------
	//XVˆ—
	//---------------
	void Update()
	{
	}
}
