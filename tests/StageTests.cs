/*
 * Checks the princess and the stage in the built scene: walking to the next stage, the reset on
 * entering PLAY, hitting stewards, sprite swaps and the debug menu. Each test starts with
 * Game.Start, jumps stages with SetStageForDebug and reads results from the Princess status,
 * Animator bools, ActionHelper flags and Debug.lines.
 */
using UnityEngine;
using Xunit;

public class StageTests
{
	[Fact]
	public void PrincessWalksToTheNextStageBehindTheCamera()
	{
		Game.Start();
		Princess princess = Game.Find<Princess>("Princess");
		Animator animator = princess.GetComponent<Animator>();
		Game.Find<Stage>("Stage").SetStageForDebug(2);
		// Two frames after a stage change she walks and kicks are blocked; 120 frames later she
		// waits near (10.55, 3.3) with kicks allowed and exactly one footsteps line logged.
		Program.Frames(2);
		Assert.Equal("Walk", princess.Status());
		Assert.True(animator.GetBool("isWalking"));
		Assert.False(ActionHelper.allowKick);
		Program.Frames(120);
		Assert.Equal("Wait", princess.Status());
		Assert.False(animator.GetBool("isWalking"));
		Assert.True(ActionHelper.allowKick);
		Assert.Single(Debug.lines, "Play footsteps");
		Assert.InRange(princess.transform.position.x, 10.5f, 10.6f);
		Assert.InRange(princess.transform.position.y, 3.25f, 3.35f);
	}

	[Fact]
	public void EnteringPlayStartsStageOneWithThePrincessBackAtHerStart()
	{
		GameController controller = Game.Start();
		Stage stage = Game.Find<Stage>("Stage");
		Princess princess = Game.Find<Princess>("Princess");
		stage.SetStageForDebug(2);
		Program.Frames(30);
		// She is still walking to stage 2 when PLAY is entered again, which must reset the stage
		// to 1 and put her back waiting at (2.6, 1.3).
		controller.ChangeState(GameController.STATE.PLAY);
		Assert.Equal(1, stage.GetStageNum());
		Assert.Equal(new Vector3(2.6f, 1.3f, 0), princess.transform.position);
		Assert.Equal("Wait", princess.Status());
	}

	[Fact]
	public void WalkingPrincessStopsAndSwingsAStewardSheEnters()
	{
		Game.Start();
		GameObject stewardObject = new GameObject("Steward");
		stewardObject.tag = "Steward";
		Steward steward = stewardObject.AddComponent<Steward>();
		steward.status = 1;
		Animator animator = stewardObject.AddComponent<Animator>();
		Collider2D area = stewardObject.AddComponent<Collider2D>();
		Princess princess = Game.Find<Princess>("Princess");
		// While she stands, entering a Steward-tagged trigger changes nothing: status stays 1 and
		// Swang false.
		princess.SendMessage("OnTriggerEnter2D", area);
		Assert.Equal(1, steward.status);
		Assert.False(animator.GetBool("Swang"));

		Game.Find<Stage>("Stage").SetStageForDebug(2);
		Program.Frames(2);
		// Once she walks after a stage change, the same trigger sets status 0 and Swang.
		princess.SendMessage("OnTriggerEnter2D", area);
		Assert.Equal(0, steward.status);
		Assert.True(animator.GetBool("Swang"));
	}

	[Fact]
	public void BalloonAndKickChangeTheSprites()
	{
		Game.Start();
		Princess princess = Game.Find<Princess>("Princess");
		SpriteRenderer balloon = Game.Find<SpriteRenderer>("kick_balloon");
		princess.showGoSign();
		Assert.Same(princess.Voice, balloon.sprite);
		princess.HideGoSign();
		Assert.Null(balloon.sprite);
		princess.KickAction();
		Assert.Same(princess.Kick, princess.GetComponent<SpriteRenderer>().sprite);
		princess.Standing();
		Assert.Same(princess.Stand, princess.GetComponent<SpriteRenderer>().sprite);
		princess.StartKick();
		Assert.True(princess.GetComponent<Animator>().GetBool("KickAction"));
		princess.StopKick();
		Assert.False(princess.GetComponent<Animator>().GetBool("KickAction"));
	}

	[Fact]
	public void DebugMenuSwitchesUndeadAndRankButtonsEndTheGame()
	{
		GameController controller = Game.Start();
		Stage stage = Game.Find<Stage>("Stage");
		Life life = Game.Find<Life>("Life");
		// debugMenu is static, so the finally block turns it off again for the tests that follow.
		Property.debugMenu = true;
		try
		{
			stage.SetStageForDebug(5);
			// At stage 5 four stages count as cleared.
			Assert.Equal(4, Game.Find<Param>("Param").GetClearNum());
			// The tap 160 pixels below the top turns on undead; the tap at (200, height - 200)
			// kills the princess, stops the stage and switches to GAMEOVER.
			Program.Tap(10, Screen.height - 160);
			Assert.True(life.GetUndeadForDebug());
			Program.Tap(200, Screen.height - 200);
			Assert.True(life.dead);
			Assert.False(stage.isGameStarted());
			Assert.Equal(GameController.STATE.GAMEOVER, controller.GetState());
			Program.Frames(1);
			Assert.Equal("24", App.UI.Over.GetComponent<exSpriteFont>().text);
		}
		finally
		{
			Property.debugMenu = false;
		}
	}
}
