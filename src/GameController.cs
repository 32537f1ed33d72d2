/*
 * Drives the game through seven states. Init adds one State component per state in the enum's
 * order, so a STATE value indexes its component in states. Only the current state's component is
 * enabled. ChangeState calls the old state's OnExit and disables it, then enables the next state
 * and calls its OnEnter. Start enters INIT.
 */
using UnityEngine;

///====================
/// Runs the game through its states, one GameState_* component each.
///====================
public class GameController : Singleton<GameController>
{
	public enum STATE { INIT, START, PLAY, CLEAR, GAMEOVER, PAUSE, WAIT }

	public static bool Pause;

	State<GameController>[] states;
	STATE current;
	STATE paused;

	protected override void Init()
	{
		states = new State<GameController>[] {
			AddState<GameState_Init>(), AddState<GameState_Start>(), AddState<GameState_Play>(), AddState<GameState_Clear>(),
			AddState<GameState_GameOver>(), AddState<GameState_Pause>(), AddState<GameState_Wait>() };
	}

	State<GameController> AddState<T>() where T : State<GameController>
	{
		T state = gameObject.AddComponent<T>();
		state.Owner = this;
		state.enabled = false;
		return state;
	}

	void Start()
	{
		Enter(STATE.INIT);
	}

	public STATE GetState()
	{
		return current;
	}

	public void ChangeState(STATE next)
	{
		Exit();
		Enter(next);
	}

	public void Reset()
	{
		Pause = false;
	}

	/// <summary>
	/// Pauses, or, when paused, enables the paused state again without entering it anew.
	/// </summary>
	public void ApplyPause()
	{
		if (!Pause)
		{
			Pause = true;
			paused = current;
			ChangeState(STATE.PAUSE);
			return;
		}
		// Resuming runs PAUSE's OnExit, then re-enables the state stored when pausing without
		// calling its OnEnter again, so that state carries on where it stopped.
		Pause = false;
		Exit();
		current = paused;
		states[(int)current].enabled = true;
	}

	void Exit()
	{
		states[(int)current].OnExit();
		states[(int)current].enabled = false;
	}

	void Enter(STATE next)
	{
		current = next;
		states[(int)next].enabled = true;
		states[(int)next].OnEnter();
	}
}
