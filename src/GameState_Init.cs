///====================
/// Init state
///====================
public class GameState_Init : State<GameController>
{
	//---------------
	//ó‘ÔŠJnˆ—
	//---------------
	public override void OnEnter()
	{
		//‰º‹L’l‚Ì‰Šú‰»
		Owner.Reset();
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
		//g‘—¯‚ÖğˆÚs
		Owner.ChangeState(GameController.STATE.START);
	}
}
