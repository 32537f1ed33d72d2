using System;
using UnityEngine;

/// <summary>
/// Invites the player into the ranking; its OK and Cancel buttons close it and run their action.
/// </summary>
public class RegisterRanking : EX2D_GUIController
{
	Action actionOK;
	Action actionCancel;

	public void Open()
	{
		Open("None");
	}

	public void SetActionPushOKButton(Action action)
	{
		actionOK = action;
	}

	public void SetActionPushCancelButton(Action action)
	{
		actionCancel = action;
	}

	public override void OnButtonPressed(EX2D_Button iButton)
	{
		Close("None");
		Action action = iButton.AliasName == "OK" ? actionOK : actionCancel;
		if (action != null)
		{
			action();
		}
	}
}
