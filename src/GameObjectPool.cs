using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// GameObjectPool.
/// GameObject‚Ìƒvƒ‹
/// </summary>
public class GameObjectPool : Singleton<GameObjectPool>

{
	/// <summary>
	/// The cached transform.
	/// </summary>
	Transform cachedTransform;

	protected override void Init(){
		cachedTransform = transform;
	}

	/// <summary>
	/// Get the specified prefab.
	/// </summary>
	public T GetObject<T>(T prefab) where T : Component
	{
		T ret;

		PoolData pool;
		// Pools are keyed by the prefab's instance ID; each handed-out instance is linked to its
		// pool by its own instance ID so ReturnObject can find it.
		if (pools.TryGetValue(prefab.GetInstanceID(), out pool))
		{
			ret = ((PoolData<T>)pool).GetObject();
		}
		else
		{
			pool = new PoolData<T>(prefab);
			pools.Add(prefab.GetInstanceID(), pool);
			ret = ((PoolData<T>)pool).GetObject();
			// Only the first object of a new pool is unparented here; reused objects keep the pool
			// object as parent.
			ret.transform.parent = null;
		}

		instanceLink.Add(ret.GetInstanceID(), pool);

		ret.gameObject.SetActive(true);

		return ret;
	}

	/// <summary>
	/// Add the specified instance.
	/// </summary>
	public void ReturnObject<T>(T instance) where T : Component
	{
		PoolData pool;
		// Linked instances go back onto their pool's stack and are unlinked, so each must be
		// returned once per GetObject.
		if (instanceLink.TryGetValue(instance.GetInstanceID(), out pool))
		{
			((PoolData<T>)pool).Add(instance);
			instanceLink.Remove(instance.GetInstanceID());
		}
		else
		{
			// An unknown instance becomes the template and first entry of a new pool keyed by its
			// own ID.
			if (pools.ContainsKey(instance.GetInstanceID()) == false)
			{
				pool = new PoolData<T>(instance);
				((PoolData<T>)pool).Add(instance);
				pools.Add(instance.GetInstanceID(), pool);
			}
		}

		// Returned objects are parked at the pool's origin and deactivated; GetObject reactivates
		// them.
		instance.transform.parent = cachedTransform;
		instance.transform.localPosition = Vector3.zero;
		instance.transform.localRotation = Quaternion.identity;
		instance.gameObject.SetActive(false);
	}

	/// <summary>
	/// The pools.
	/// </summary>
	Dictionary<int, PoolData> pools = new Dictionary<int,PoolData>();

	/// <summary>
	/// The instance link.
	/// </summary>
	Dictionary<int, PoolData> instanceLink = new Dictionary<int,PoolData>();

	/// <summary>
	/// Pool Data.
	/// </summary>
	class PoolData
	{
		/// <summary>
		/// The prefab.
		/// </summary>
		protected Object prefab;
	}

	/// <summary>
	/// Pool Data<T>.
	/// </summary>
	class PoolData<T> : PoolData where T : Component
	{
		/// <summary>
		/// The objects.
		/// </summary>
		Stack<T> objects = new Stack<T>();

		/// <summary>
		/// Initializes a new instance of the <see cref="GameObjectPool+PoolData`1"/> class.
		/// </summary>
		public PoolData(T prefab)
		{
			this.prefab = prefab;
		}

		/// <summary>
		/// Gets the object.
		/// </summary>
		public T GetObject()
		{
			if (objects.Count > 0)
			{
				return objects.Pop();
			}

			// Instantiate on a component returns the clone's component of the same type, so the
			// cast holds.
			return (T)Instantiate(prefab);
		}

		/// <summary>
		/// Add the specified instance.
		/// </summary>
		public void Add(T instance)
		{
			objects.Push(instance);
		}
	}
}
