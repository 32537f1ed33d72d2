/*
 * Game HUD panel whose overrides forward to EX2D_GUIController unchanged. It adds ad hiding and a
 * pause entry point.
 */
using UnityEngine;

public class GameUI : EX2D_GUIController
{
	public exAtlas m_Atlas;
	public GameObject m_Ad;

	public override void Initialize()
	{
		// Runs from Awake through the base class, and release builds hide the ad object.
		if(Property.release && m_Ad != null) {
			m_Ad.SetActive(false);
		}
	}

	public override void Open(string animationName)
	{
		base.Open(animationName);
	}
	
	public override void Close(string animationName)
	{
		base.Close(animationName);
	}

	protected override void PlayOpenAnimation(string animationName)
	{
		base.PlayOpenAnimation(animationName);
	}
	
	protected override void PlayCloseAnimation(string animationName)
	{
		base.PlayCloseAnimation(animationName);
	}

	public override void OnOpened()
	{
		base.OnOpened();
	}

	public override void OnClosed()
	{
		base.OnClosed();
	}

	/// <summary>
	/// Pauses the game through the game controller.
	/// </summary>
	public void PressPause()
	{
		GameController.GetInstance().ApplyPause();
	}
}
