/*
 * Checks what happens when a game ends: the number on the result panels, save data updates, the
 * ranking invitation, the fade into the ranking and the review prompt. GameOver seeds
 * CustomSaveData and SaveData before Game.Start, sets a stage, switches to GAMEOVER and runs one
 * frame. AssertOpenedOnceWith checks a panel shows the given text, closes it and runs two frames
 * to make sure it is not opened again.
 */
using UnityEngine;
using Xunit;

public class ResultTests
{
	static void GameOver(int stage, int games, int best, string userName)
	{
		// Set before Game.Start so the scene starts from these counts, best score and user name.
		CustomSaveData.save_field = new CustomSaveData.SaveField { playGameCount = games };
		SaveData.SystemSaveData = new SaveData.SystemData { CurrentRankingPoint = best, UserName = userName };
		GameController controller = Game.Start();
		Game.Find<Stage>("Stage").SetStageForDebug(stage);
		controller.ChangeState(GameController.STATE.GAMEOVER);
		Program.Frames(1);
	}

	static void AssertOpenedOnceWith(string stage, EX2D_GUIController panel)
	{
		Assert.Equal(EX2D_GUIController.State.Opened, panel.GetState());
		Assert.Equal(stage, panel.GetComponent<exSpriteFont>().text);
		panel.Close("None");
		Program.Frames(2);
		Assert.Equal(EX2D_GUIController.State.Closed, panel.GetState());
	}

	[Fact]
	public void ClearOpensTheResultOnceWithTheStageReached()
	{
		GameController controller = Game.Start();
		Game.Find<Stage>("Stage").SetStageForDebug(5);
		controller.ChangeState(GameController.STATE.CLEAR);
		Program.Frames(1);
		// Reaching stage 5 shows 4 on the Result panel, matching GetClearNum at that stage.
		AssertOpenedOnceWith("4", App.UI.Result);
	}

	[Fact]
	public void GameOverCountsTheGameSavesANewBestAndOpensThePanelOnce()
	{
		// Stage 10 gives 9, above the stored best of 3, so 9 becomes the saved ranking point; with
		// 0 games played the invitation stays closed.
		GameOver(10, 0, 3, "");
		Assert.Equal(1, PlayerPrefs.GetInt(Property.SaveVersion() + "playGameCount"));
		Assert.True(CustomSaveData.Load().tutorialFlag);
		Assert.Equal(9, SaveData.Load().CurrentRankingPoint);
		Assert.Equal(EX2D_GUIController.State.Closed, App.UI.RegisterRanking.GetState());
		AssertOpenedOnceWith("9", App.UI.Over);
	}

	[Theory]
	[InlineData(140, 1f, ApplicationManager.STATE.RANKING)]
	[InlineData(340, 0f, ApplicationManager.STATE.GAME)]
	public void RankingInviteOkFadesOutIntoTheRankingAndCancelOnlyCloses(float button, float alpha, ApplicationManager.STATE state)
	{
		// With one game played and no user name the invitation opens; 140 taps OK and 340 taps
		// Cancel. After 30 frames the fade alpha is about half its target, and after 31 more it is
		// exact, with only OK (target 1) switching the state to RANKING.
		GameOver(10, 1, 3, "");
		Assert.Equal(EX2D_GUIController.State.Opened, App.UI.RegisterRanking.GetState());
		Program.Frames(1);
		Program.Tap(button, 300);
		Assert.Equal(EX2D_GUIController.State.Closed, App.UI.RegisterRanking.GetState());
		Program.Frames(30);
		Assert.InRange(App.UI.Fade.color.a, alpha * 0.4f, alpha * 0.6f);
		Assert.Equal(ApplicationManager.STATE.GAME, App.State.GetState());
		Program.Frames(31);
		Assert.Equal(alpha, App.UI.Fade.color.a);
		Assert.Equal(state, App.State.GetState());
	}

	[Fact]
	public void SavedUserNameKeepsTheInviteShut()
	{
		// A non-empty user name keeps the invitation closed even after one game.
		GameOver(10, 1, 3, "player");
		Assert.Equal(EX2D_GUIController.State.Closed, App.UI.RegisterRanking.GetState());
	}

	[Fact]
	public void ReviewIsAskedOnceAfterFourGamesWithABestAbove35()
	{
		// Four games with a best of 40, above 35, log the store URL and set reviewFlag; a second
		// GAMEOVER must not log it again.
		GameOver(10, 4, 40, "");
		string review = "Open URL market://details?id=" + Property.BundleIdentifier;
		Assert.Contains(review, Debug.lines);
		Assert.True(CustomSaveData.Load().reviewFlag);
		Debug.lines.Clear();
		GameController.GetInstance().ChangeState(GameController.STATE.GAMEOVER);
		Program.Frames(1);
		Assert.DoesNotContain(review, Debug.lines);
	}
}
