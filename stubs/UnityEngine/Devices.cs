// Stand-in for the Unity engine's services and devices: Debug (to the console, each line kept
// for the host in Debug.lines), Random, PlayerPrefs (in memory), Application.OpenURL and
// AudioSource (they say what they did through Debug.Log), Animator, SpriteRenderer and the
// asset types. Nothing is drawn or played.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class Debug
	{
		public static List<string> lines = new List<string>();

		public static void Log(object message) { Write(message.ToString()); }
		public static void LogWarning(object message) { Write("Warning: " + message); }
		public static void LogError(object message) { Write("Error: " + message); }

		static void Write(string line)
		{
			lines.Add(line);
			System.Console.WriteLine(line);
		}
	}

	public static class Random
	{
		static System.Random random = new System.Random();

		/// <summary>The maximum is excluded.</summary>
		public static int Range(int min, int max) { return random.Next(min, max); }
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, object> values = new Dictionary<string, object>();

		public static int GetInt(string key, int defaultValue = 0) { return values.ContainsKey(key) ? (int)values[key] : defaultValue; }
		public static void SetInt(string key, int value) { values[key] = value; }
		public static string GetString(string key, string defaultValue = "") { return values.ContainsKey(key) ? (string)values[key] : defaultValue; }
		public static void SetString(string key, string value) { values[key] = value; }
		public static void Save() {}
	}

	public static class Application
	{
		public static void OpenURL(string url) { Debug.Log("Open URL " + url); }
	}

	public class AudioClip : Object {}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip) { Debug.Log("Play " + clip.name); }
	}

	public class Animator : Behaviour
	{
		Dictionary<string, bool> bools = new Dictionary<string, bool>();

		public void SetBool(string name, bool value) { bools[name] = value; }
		public bool GetBool(string name) { return bools.ContainsKey(name) && bools[name]; }
	}

	public class Sprite : Object {}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}
}
