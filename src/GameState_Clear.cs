/*
 * Clear state that, on its first Update after entering, opens the result UI for the current stage,
 * with m_Flag blocking repeats until the next OnEnter.
 */
using UnityEngine;

///====================
/// Clear state
///====================
public class GameState_Clear : State<GameController>
{
	//-Å‰ãw
	private bool m_Flag;


	//---------------
	//ó‘ÔŠJnˆ—
	//---------------
	public override void OnEnter()
	{
		//ƒtƒ‰ƒO‚Ì‰Šú‰»
		m_Flag = false;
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
		//¯×î•ñ—p•Ï”ŒÀ’è‚ª‘|‚êI—¹’¼Œã‚ÉCreateResultŒÄ‚Î‚È‚¢‚æ‚¤‚É‚·‚é
		int sceneNum = 100;
		int level    = 10;


		//•K‚¸1‰ñCreateResultŒÄ‚Î‚È‚¢‚æ‚¤‚É‚·‚é
		if (m_Flag==false)
		{
			// À•W‚Ì•Ï–Í
			Stage stage = GameObject.Find("Stage").GetComponent<Stage>();
			// Overwrites the placeholder 100, so the UI receives the stage number minus one, with
			// level fixed at 10.
			sceneNum = stage.GetStageNum() - 1;
			
			//¯×¸¼®Ý‚É‚ÄCreateResultÄÐ¶
			App.UI.CreateResult(sceneNum, level , true);


			//ˆê‰ñ‚¾‚¯ÀsˆµA‚·‚é‚½‚ß‚Ìˆ—E¥ÀÒ‹@
			m_Flag = true;
		}
	}
}
