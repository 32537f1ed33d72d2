// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, ScriptableObject, Transform, SendMessage) and for the engine's own frame loop
// (Scene), which the host calls. Written from the game's calls; no rendering or serialisation.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class AddComponentMenu : Attribute
	{
		public AddComponentMenu(string menuName) {}
	}

	public class Object
	{
		static int lastID;
		int instanceID = ++lastID;
		internal bool destroyed;

		public virtual string name { get; set; }

		public int GetInstanceID() { return instanceID; }

		public static implicit operator bool(Object o) { return o != null && !o.destroyed; }

		/// <summary>
		/// Destroy takes effect at once in this stub and leaves child objects in the scene. Unity
		/// destroys at the end of the frame and takes the children with it.
		/// </summary>
		public static void Destroy(Object o)
		{
			GameObject go = o as GameObject;
			if (go != null)
			{
				Scene.objects.Remove(go);
				foreach (Component c in go.components) c.destroyed = true;
			}
			else ((Component)o).gameObject.components.Remove((Component)o);
			o.destroyed = true;
		}

		/// <summary>A component's object is cloned with all its components; returns the clone's component of the same type.</summary>
		public static Object Instantiate(Object original)
		{
			Component component = original as Component;
			GameObject source = component != null ? component.gameObject : (GameObject)original;
			GameObject clone = new GameObject(source.name + "(Clone)");
			clone.active = source.active;
			clone.layer = source.layer;
			clone.tag = source.tag;
			clone.components.Clear();
			foreach (Component c in source.components)
			{
				// Components are copied field by field, so list and other reference fields stay
				// shared with the original, and child objects are not cloned. Unity copies
				// serialized fields and clones the whole hierarchy.
				Component copy = (Component)c.MemberwiseClone();
				copy.instanceID = ++lastID;
				copy.gameObject = clone;
				copy.awoken = false;
				MonoBehaviour behaviour = copy as MonoBehaviour;
				if (behaviour != null) behaviour.started = false;
				clone.components.Add(copy);
			}
			clone.transform = clone.GetComponent<Transform>();
			clone.transform.parent = null;
			clone.transform.localPosition = source.transform.position;
			Scene.Wake();
			return component != null ? clone.components[source.components.IndexOf(component)] : clone;
		}
	}

	public class GameObject : Object
	{
		internal List<Component> components = new List<Component>();
		internal bool active = true;
		public int layer;
		public string tag = "Untagged";
		public Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Scene.objects.Add(this);
		}

		public bool activeSelf { get { return active; } }

		public bool activeInHierarchy
		{
			get { return active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			active = value;
			Scene.Wake();
		}

		/// <summary>Awake runs at once on an active object, else when it becomes active.</summary>
		public T AddComponent<T>() where T : Component
		{
			T component = Activator.CreateInstance<T>();
			component.gameObject = this;
			components.Add(component);
			if (transform != null && activeInHierarchy) Scene.Wake(component);
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T) return (T)(object)c;
			return default(T);
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			bool received = false;
			foreach (Component c in components.ToArray())
				received |= c is MonoBehaviour && Scene.Call(c, methodName, value);
			if (!received && options == SendMessageOptions.RequireReceiver)
				Debug.LogError("SendMessage " + methodName + " has no receiver!");
		}

		/// <summary>Active objects only.</summary>
		public static GameObject Find(string name)
		{
			foreach (GameObject go in Scene.objects)
				if (go.name == name && go.activeInHierarchy) return go;
			return null;
		}
	}

	public class Component : Object
	{
		internal bool awoken;
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver)
		{
			gameObject.SendMessage(methodName, value, options);
		}
	}

	public class Behaviour : Component
	{
		/// <summary>
		/// Setting enabled calls no OnEnable or OnDisable in this stub, unlike Unity.
		/// </summary>
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
	}

	public class ScriptableObject : Object {}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Transform parent;

		public Vector3 position
		{
			// Position adds only the parent's position and ignores its rotation and scale, which
			// Unity applies.
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Translate(Vector3 translation) { localPosition += translation; }
	}

	/// <summary>
	/// The engine's own part, for the host: the scene's objects, one frame a call, and emptying
	/// the scene. Messages and the loop find methods by name, private and inherited ones too.
	/// </summary>
	public static class Scene
	{
		internal static List<GameObject> objects = new List<GameObject>();

		/// <summary>
		/// Only Start, Update and OnGUI run here, with OnGUI called once a frame. Unity also runs
		/// FixedUpdate, LateUpdate and coroutines, and calls OnGUI once per GUI event.
		/// </summary>
		public static void RunFrame()
		{
			foreach (MonoBehaviour b in Live())
				if (!b.started && Live(b)) { b.started = true; Call(b, "Start", null); }
			foreach (MonoBehaviour b in Live())
				if (b.started && Live(b)) Call(b, "Update", null);
			foreach (MonoBehaviour b in Live())
				if (b.started && Live(b)) Call(b, "OnGUI", null);
			Input.EndFrame();
		}

		public static void Clear()
		{
			foreach (GameObject go in objects.ToArray()) Object.Destroy(go);
		}

		internal static void Wake()
		{
			foreach (GameObject go in objects.ToArray())
				if (go.activeInHierarchy)
					foreach (Component c in go.components.ToArray()) Wake(c);
		}

		internal static void Wake(Component c)
		{
			if (c.awoken) return;
			c.awoken = true;
			if (c is MonoBehaviour) Call(c, "Awake", null);
		}

		static bool Live(MonoBehaviour b)
		{
			return b.enabled && !b.destroyed && b.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Live()
		{
			List<MonoBehaviour> live = new List<MonoBehaviour>();
			foreach (GameObject go in objects.ToArray())
				foreach (Component c in go.components)
					if (c is MonoBehaviour && Live((MonoBehaviour)c)) live.Add((MonoBehaviour)c);
			return live;
		}

		/// <summary>Calls the named method declared on the component's class or a base class; false when there is none.</summary>
		internal static bool Call(Component c, string methodName, object value)
		{
			for (Type t = c.GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
				foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == methodName && !m.IsGenericMethod)
					{
						object[] args = m.GetParameters().Length == 0 ? null : new object[] { value };
						m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, args, null);
						return true;
					}
			return false;
		}
	}
}
