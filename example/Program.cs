using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Does the engine's part: builds the game's scene, runs its frames and feeds typed input.
/// </summary>
public static class Program
{
	// GameUI's buttons and the popups' buttons lie on layers of their own, so that each panel
	// presses only its own buttons.
	public const int GUILayer = 8;
	public const int PopupLayer = 9;

	static List<GameObject> built = new List<GameObject>();
	static GameController.STATE shown;

	/// <summary>
	/// Builds the scene as its file would: inspector values set on inactive objects, then activated.
	/// </summary>
	public static void BuildScene()
	{
		built.Clear();
		shown = (GameController.STATE)(-1);
		Make("GameController").AddComponent<GameController>();
		Make("App").AddComponent<ApplicationManager>();

		GameObject ui = Make("UI");
		UIManager manager = ui.AddComponent<UIManager>();
		manager.Result = Panel<EX2D_GUIController>("Result", ui);
		manager.Over = Panel<EX2D_GUIController>("Over", ui);
		manager.RegisterRanking = Panel<RegisterRanking>("RegisterRanking", ui);
		Button("OK", manager.RegisterRanking.gameObject, 140, 300).AliasName = "OK";
		Button("Cancel", manager.RegisterRanking.gameObject, 340, 300).AliasName = "Cancel";
		manager.Fade = Make("Fade", ui).AddComponent<exSprite>();

		Make("Stage").AddComponent<Stage>();
		Make("Param").AddComponent<Param>();
		Make("Life").AddComponent<Life>();
		GameObject camera = Make("MainCamera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		camera.AddComponent<MainCamera>();
		camera.AddComponent<ActionHelper>();

		GameObject princessObject = Make("Princess");
		princessObject.transform.position = new Vector3(2.6f, 1.3f, 0);
		Princess princess = princessObject.AddComponent<Princess>();
		princess.Kick = Blank<Sprite>("kick");
		princess.Stand = Blank<Sprite>("stand");
		princess.Voice = Blank<Sprite>("voice");
		princessObject.AddComponent<PrincessController>();
		princessObject.AddComponent<Animator>();
		princessObject.AddComponent<SpriteRenderer>();
		princessObject.AddComponent<Collider2D>();
		Make("kick_balloon").AddComponent<SpriteRenderer>();

		GameObject sound = Make("SoundManager");
		sound.AddComponent<SoundManager>().clips = new AudioClip[] {
			Blank<AudioClip>("se0"), Blank<AudioClip>("se1"), Blank<AudioClip>("se2"), Blank<AudioClip>("se3"), Blank<AudioClip>("footsteps") };
		sound.AddComponent<AudioSource>();

		GameObject gameUIObject = Make("GameUI");
		GameUI gameUI = gameUIObject.AddComponent<GameUI>();
		gameUIObject.layer = GUILayer;
		gameUI.GUILayerMask.value = 1 << GUILayer;
		gameUI.BackKeyEnabled = true;
		gameUI.m_Ad = Make("Ad", gameUIObject);
		Button("Pause", gameUIObject, 440, 760).MethodToInvoke = "PressPause";

		// Children first, so that an Awake that hides a child is not undone.
		for (int i = built.Count - 1; i >= 0; i--)
		{
			built[i].SetActive(true);
		}
		gameUI.Open("None");
	}

	static GameObject Make(string name, GameObject parent = null)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		if (parent != null)
		{
			go.transform.parent = parent.transform;
		}
		built.Add(go);
		return go;
	}

	static T Blank<T>(string name) where T : UnityEngine.Object, new()
	{
		T placeholder = new T();
		placeholder.name = name;
		return placeholder;
	}

	/// <summary>
	/// A closed panel: it stays inactive until it is opened.
	/// </summary>
	static T Panel<T>(string name, GameObject parent) where T : EX2D_GUIController
	{
		GameObject go = Make(name, parent);
		built.Remove(go);
		go.layer = PopupLayer;
		T panel = go.AddComponent<T>();
		panel.GUILayerMask.value = 1 << PopupLayer;
		go.AddComponent<exSpriteFont>();
		return panel;
	}

	static EX2D_Button Button(string name, GameObject panel, float x, float y)
	{
		GameObject go = Make(name, panel);
		go.layer = panel.layer;
		go.transform.position = new Vector3(x, y, 0);
		go.AddComponent<BoxCollider>().size = new Vector3(80, 80, 1);
		EX2D_Button button = go.AddComponent<EX2D_Button>();
		button.CallBackClass = panel;
		button.MethodToInvoke = "";
		return button;
	}

	/// <summary>
	/// Runs frames, printing each state the game enters.
	/// </summary>
	public static void Frames(int count)
	{
		for (int i = 0; i < count; i++)
		{
			Scene.RunFrame();
			GameController.STATE state = GameController.GetInstance().GetState();
			if (state != shown)
			{
				Console.WriteLine("State: " + state);
				shown = state;
			}
		}
	}

	/// <summary>
	/// The mouse is pressed at screen x,y on one frame and released on the next.
	/// </summary>
	public static void Tap(float x, float y)
	{
		Input.mousePosition = new Vector3(x, y, 0);
		Input.PressMouseButton(0);
		Frames(1);
		Input.ReleaseMouseButton(0);
		Frames(1);
	}

	public static void Back()
	{
		Input.ReleaseKey(KeyCode.Escape);
		Frames(1);
	}

	static void Main()
	{
		BuildScene();
		while (GameController.GetInstance().GetState() != GameController.STATE.PLAY)
		{
			Frames(1);
		}
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			float x, y;
			int count;
			if (words.Length == 3 && words[0] == "tap" && float.TryParse(words[1], out x) && float.TryParse(words[2], out y))
			{
				Tap(x, y);
			}
			else if (words.Length == 1 && words[0] == "back")
			{
				Back();
			}
			else if (words.Length == 2 && words[0] == "frames" && int.TryParse(words[1], out count))
			{
				Frames(count);
			}
			else if (words.Length > 0)
			{
				Console.WriteLine("Cannot read: " + line);
			}
		}
	}
}
