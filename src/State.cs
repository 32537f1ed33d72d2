using UnityEngine;

///====================
/// One state of its Owner's state machine; only the current state is enabled.
///====================
public class State<T> : MonoBehaviour
{
	public T Owner;

	public virtual void OnEnter()
	{
	}

	public virtual void OnExit()
	{
	}
}
