using UnityEngine;

/// <summary>
/// A component that is the one instance of its class; Awake records it.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : Singleton<T>
{
	static T instance;

	public static T GetInstance()
	{
		return instance;
	}

	void Awake()
	{
		instance = (T)this;
		Init();
	}

	protected virtual void Init()
	{
	}
}
