// Stand-in for the Unity engine's input and immediate GUI: Input, Touch, TouchPhase, KeyCode,
// GUI.Button, Screen and Time. The host sets the mouse position and adds one-frame presses,
// releases, key releases and touches; Scene.RunFrame clears them after the frame.
using System.Collections.Generic;

namespace UnityEngine
{
	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public enum KeyCode { Escape = 27 }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		static HashSet<int> pressed = new HashSet<int>(), released = new HashSet<int>();
		static HashSet<KeyCode> keysReleased = new HashSet<KeyCode>();
		static List<Touch> touches = new List<Touch>();

		public static int touchCount { get { return touches.Count; } }
		public static Touch GetTouch(int index) { return touches[index]; }
		public static bool GetMouseButtonDown(int button) { return pressed.Contains(button); }
		public static bool GetMouseButtonUp(int button) { return released.Contains(button); }
		public static bool GetKeyUp(KeyCode key) { return keysReleased.Contains(key); }

		public static void PressMouseButton(int button) { pressed.Add(button); }
		public static void ReleaseMouseButton(int button) { released.Add(button); }
		public static void ReleaseKey(KeyCode key) { keysReleased.Add(key); }
		public static void AddTouch(Touch touch) { touches.Add(touch); }

		internal static void EndFrame()
		{
			pressed.Clear();
			released.Clear();
			keysReleased.Clear();
			touches.Clear();
		}
	}

	public static class GUI
	{
		/// <summary>True when the mouse button was released this frame inside the rect; GUI y counts from the top.</summary>
		public static bool Button(Rect position, string text)
		{
			return Input.GetMouseButtonUp(0) && position.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public static class Screen
	{
		public static int width = 480;
		public static int height = 800;
	}

	public static class Time
	{
		public static float deltaTime = 1f / 60;
	}
}
