using System;
using UnityEngine;

/// <summary>
/// The result and game-over panels, the ranking dialog and the full-screen fade.
/// </summary>
public class UIManager : Singleton<UIManager>
{
	public EX2D_GUIController Result;
	public EX2D_GUIController Over;
	public RegisterRanking RegisterRanking;
	public exSprite Fade;

	Action fadeDone;
	float fadeSeconds;
	float fadeTime;
	bool fading;

	public void CreateResult(int stage, int level, bool flag)
	{
		OpenPanel(Result, stage);
	}

	/// <summary>
	/// A new best is recorded and saved before the panel opens.
	/// </summary>
	public void CreateOver(int stage, string level, bool flag)
	{
		if (stage > SaveData.SystemSaveData.CurrentRankingPoint)
		{
			SaveData.SystemSaveData.CurrentRankingPoint = stage;
			SaveData.Save();
		}
		OpenPanel(Over, stage);
	}

	void OpenPanel(EX2D_GUIController panel, int stage)
	{
		panel.GetComponent<exSpriteFont>().text = stage.ToString();
		panel.Open("None");
	}

	/// <summary>
	/// The fade sprite's alpha goes from 0 to 1 over the seconds, then onDone runs once.
	/// </summary>
	public void FadeOut(Action onDone, float seconds)
	{
		fadeDone = onDone;
		fadeSeconds = seconds;
		fadeTime = 0;
		fading = true;
	}

	void Update()
	{
		if (!fading)
		{
			return;
		}
		fadeTime += Time.deltaTime;
		Fade.color.a = Math.Min(fadeTime / fadeSeconds, 1);
		if (fadeTime >= fadeSeconds)
		{
			fading = false;
			if (fadeDone != null)
			{
				fadeDone();
			}
		}
	}
}
