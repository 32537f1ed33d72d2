/*
 * Game-over state. Entering counts the game and saves, and the first Update opens the game-over
 * UI, then either prompts for ranking registration or asks once for a store review.
 */
using UnityEngine;

///====================
/// GameOver state
///====================
public class GameState_GameOver : State<GameController>
{
	//-Å‰ãw
	private bool m_Flag;

	//---------------
	//ó‘ÔŠJnˆ—
	//---------------
	public override void OnEnter()
	{
		//ƒtƒ‰ƒO‰Šú‰»
		m_Flag = false;

		// After the first game over the count is 1, so the ranking prompt below needs at least a
		// second game.
		CustomSaveData.save_field.playGameCount++;
		CustomSaveData.Save();

		if(!CustomSaveData.save_field.tutorialFlag) {
			CustomSaveData.save_field.tutorialFlag = true;
			CustomSaveData.Save();
		}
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
		//¯×î•ñ—p•Ï”ŒÀ’è‚ª‘|‚êI—¹’¼Œã‚ÉCreateOverŒÄ‚Î‚È‚¢‚æ‚¤‚É‚·‚é
		int sceneNum = 100;
		string level = "10";

		//•K‚¸1‰ñCreateOverŒÄ‚Î‚È‚¢‚æ‚¤‚É‚·‚é
		if (m_Flag==false)
		{
			// À•W‚Ì•Ï–Í
			Stage stage = GameObject.Find("Stage").GetComponent<Stage>();
			sceneNum = stage.GetStageNum() - 1;
			
			//¯×¸¼®Ý‚É‚ÄCreateOverÄÐ¶
			App.UI.CreateOver(sceneNum, level , true);

			// åŽƒfƒo[ƒONGƒŠƒUƒ‹ƒgƒ‰ƒHƒ
			if (CustomSaveData.save_field.playGameCount > 1 && sceneNum == SaveData.SystemSaveData.CurrentRankingPoint)
			{
				// The registration dialog opens only when no user name is saved. Its OK button
				// fades out over 1 second, then switches to the ranking state, and cancel gets no
				// action.
				if (string.IsNullOrEmpty(SaveData.SystemSaveData.UserName))
				{
					App.UI.RegisterRanking.SetActionPushOKButton(() =>
					{
						App.UI.FadeOut(() =>
						               {
							App.State.Change(ApplicationManager.STATE.RANKING);
						}, 1.0f);
					});
					App.UI.RegisterRanking.SetActionPushCancelButton(null);
					App.UI.RegisterRanking.Open();
				}
			}
			else if (CustomSaveData.save_field.playGameCount > 4 && SaveData.SystemSaveData.CurrentRankingPoint > 35 && CustomSaveData.save_field.reviewFlag == false) {
				// The flag is saved before the review call, so the request happens at most once.
				CustomSaveData.save_field.reviewFlag = true;
				CustomSaveData.Save();

				Native.goReview();
			}
			
			//ˆê‰ñ‚¾‚¯ÀsˆµA‚·‚é‚½‚ß‚Ìˆ—E¥ÀÒ‹@
			m_Flag = true;
		}
	}
}
