/*
 * Runs the whole example scene end to end through Program.BuildScene, Program.Frames, Program.Tap,
 * Program.Back and simulated Input. Game.Start clears the scene and the Debug log, builds, runs
 * three frames and returns the GameController singleton; Game.Find fetches a component from an
 * object by name. The tests cover switching between PLAY and PAUSE, the press and release rules of
 * buttons, the Opening and Closing states of animated panels, the ad's visibility and reuse of
 * pooled objects. Because scene and statics are shared, parallel test runs are turned off for the
 * assembly.
 */
using UnityEngine;
using Xunit;

// The scene and the game's statics are shared.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
	/// <summary>The example's scene, run to PLAY.</summary>
	public static GameController Start()
	{
		Scene.Clear();
		Debug.lines.Clear();
		Program.BuildScene();
		// Three frames are enough for the controller to reach PLAY, as RunsFromInitToPlay asserts.
		Program.Frames(3);
		return GameController.GetInstance();
	}

	public static T Find<T>(string name)
	{
		return GameObject.Find(name).GetComponent<T>();
	}
}

public class GameFlowTests
{
	[Fact]
	public void RunsFromInitToPlay()
	{
		GameController controller = Game.Start();
		Assert.Equal(GameController.STATE.PLAY, controller.GetState());
		Assert.True(controller.GetComponent<GameState_Play>().enabled);
		Assert.False(controller.GetComponent<GameState_Init>().enabled);
		Assert.False(controller.GetComponent<GameState_Start>().enabled);
		Assert.True(Game.Find<Stage>("Stage").isGameStarted());
	}

	[Fact]
	public void BackKeyPausesAndPauseButtonResumesWithoutRestartingTheStage()
	{
		GameController controller = Game.Start();
		Stage stage = Game.Find<Stage>("Stage");
		Transform princess = GameObject.Find("Princess").transform;
		// Stage 3 is set so the check after resuming shows the stage was not put back to 1.
		stage.SetStageForDebug(3);
		Program.Back();
		Assert.Equal(GameController.STATE.PAUSE, controller.GetState());
		Assert.True(GameController.Pause);
		Assert.False(controller.GetComponent<GameState_Play>().enabled);
		// While paused, five frames must leave the princess where she stood even though a stage
		// change is under way.
		Vector3 stood = princess.position;
		Program.Frames(5);
		Assert.Equal(stood, princess.position);

		// The tap at (440, 760) must resume: state PLAY, both pause flags cleared, GameState_Play
		// enabled again and GameState_Pause disabled.
		Program.Tap(440, 760);
		Assert.Equal(GameController.STATE.PLAY, controller.GetState());
		Assert.False(GameController.Pause);
		Assert.False(ActionHelper.onPause);
		Assert.True(controller.GetComponent<GameState_Play>().enabled);
		Assert.False(controller.GetComponent<GameState_Pause>().enabled);
		Assert.Equal(3, stage.GetStageNum());
		// A single frame after resuming is enough for the princess to move again.
		Program.Frames(1);
		Assert.NotEqual(stood, princess.position);
	}

	[Fact]
	public void ButtonClicksOnlyWhenReleasedOnTheButtonItWasPressedOn()
	{
		Game.Start();
		RegisterRanking dialog = App.UI.RegisterRanking;
		bool pushed = false;
		dialog.SetActionPushOKButton(() => pushed = true);
		dialog.Open();
		EX2D_Button ok = GameObject.Find("OK").GetComponent<EX2D_Button>();
		Program.Frames(1);

		// Pressing at (140, 300), on OK, scales it to 1.05 while held.
		Input.mousePosition = new Vector3(140, 300, 0);
		Input.PressMouseButton(0);
		Program.Frames(1);
		Assert.Equal(1.05f, ok.transform.localScale.x);
		// Releasing at (340, 300), away from OK, restores the scale without clicking; the dialog
		// is still open in the later asserts.
		Input.mousePosition = new Vector3(340, 300, 0);
		Input.ReleaseMouseButton(0);
		Program.Frames(1);
		Assert.Equal(1f, ok.transform.localScale.x);
		Input.mousePosition = new Vector3(140, 300, 0);
		Input.PressMouseButton(0);
		Program.Frames(1);
		// A second press is released far off at (10, 10), and a touch that begins and is then
		// canceled must also not click.
		Input.mousePosition = new Vector3(10, 10, 0);
		Input.ReleaseMouseButton(0);
		Program.Frames(1);
		Input.AddTouch(new Touch { position = new Vector2(140, 300), phase = TouchPhase.Began });
		Program.Frames(1);
		Input.AddTouch(new Touch { position = new Vector2(140, 300), phase = TouchPhase.Canceled });
		Program.Frames(1);
		Assert.Equal(1f, ok.transform.localScale.x);
		// A disabled button ignores a full tap: the dialog stays Opened and the callback never
		// runs.
		ok.ButtonEnable = false;
		Program.Tap(140, 300);
		Assert.Equal(EX2D_GUIController.State.Opened, dialog.GetState());
		Assert.False(pushed);

		// Once enabled again, the same tap closes the dialog and runs the callback.
		ok.ButtonEnable = true;
		Program.Tap(140, 300);
		Assert.Equal(EX2D_GUIController.State.Closed, dialog.GetState());
		Assert.True(pushed);
	}

	[Fact]
	public void AnimatedPanelWaitsForItsAnimationAndClosingDestroysThePayload()
	{
		Game.Start();
		EX2D_GUIController panel = App.UI.Result;
		GameObject payload = new GameObject("payload");
		// Opening with an animation name leaves the panel in Opening with its controller disabled
		// until OnOpened is called, here directly.
		panel.Open("Slide", payload);
		Assert.Equal(EX2D_GUIController.State.Opening, panel.GetState());
		Assert.False(panel.ControllerEnabled);
		panel.OnOpened();
		Assert.True(panel.ControllerEnabled);
		// Closing destroys the payload passed to Open at once, while the panel stays active in
		// Closing until OnClosed deactivates it.
		panel.Close("Slide");
		Assert.Equal(EX2D_GUIController.State.Closing, panel.GetState());
		// Unity's object bool is false for a destroyed object, so !payload is true once the
		// payload is gone.
		Assert.True(!payload);
		Assert.True(panel.gameObject.activeSelf);
		panel.OnClosed();
		Assert.False(panel.gameObject.activeSelf);
	}

	[Fact]
	public void ReleaseBuildHidesTheAd()
	{
		Game.Start();
		Assert.False(Game.Find<GameUI>("GameUI").m_Ad.activeSelf);
	}

	[Fact]
	public void PoolHandsTheReturnedObjectOutAgain()
	{
		Game.Start();
		// The asserts below mix GameObjectPool.GetInstance() and pool, so they expect the
		// singleton to be this new component.
		GameObjectPool pool = new GameObject("Pool").AddComponent<GameObjectPool>();
		GameObject prefab = new GameObject("Bullet");
		// The prefab is inactive, yet the copy handed out is a different, active object.
		prefab.SetActive(false);
		SpriteRenderer bullet = GameObjectPool.GetInstance().GetObject(prefab.AddComponent<SpriteRenderer>());
		Assert.NotSame(prefab, bullet.gameObject);
		Assert.True(bullet.gameObject.activeSelf);
		// Returning deactivates the object and parents it under the pool, and the next request for
		// the same prefab gets that same instance back, active again.
		pool.ReturnObject(bullet);
		Assert.False(bullet.gameObject.activeSelf);
		Assert.Same(pool.transform, bullet.transform.parent);
		Assert.Same(bullet, pool.GetObject(prefab.GetComponent<SpriteRenderer>()));
		Assert.True(bullet.gameObject.activeSelf);
	}
}
