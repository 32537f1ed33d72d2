/*
 * Button component that routes a click to its callback object in one of two ways: through
 * delegates bound to that object's EX2D_GUIController, or through SendMessage when MethodToInvoke
 * names a method. The controller raycasts touches, calls the touch callbacks on press and calls
 * InvokeCallBack on release.
 */
using UnityEngine;

public delegate void OnButtonPressedDelegate(EX2D_Button iButton); 
public delegate void OnButtonTouchedDelegate(EX2D_Button iButton); 


public class EX2D_Button : MonoBehaviour
{
	public bool ButtonEnable = true;
	
	public bool ButtonScaleEnable = true;
	
	public GameObject CallBackClass;
	
	public string MethodToInvoke;
	
	private OnButtonPressedDelegate MethodDelegate;

	private OnButtonTouchedDelegate OnTouchedDelegate;

	public Object PayloadObject;
	
	public string AliasName;
	
	public bool UseClickSound;
	
	public string ClickSoundName;
	
	public int id;

	// Use this for initialization
	void Start ()
	{
		// Delegates are bound only when MethodToInvoke equals the empty string, and the callback
		// object must carry an EX2D_GUIController.
		if(this.CallBackClass != null && this.MethodToInvoke == string.Empty)
		{
			MethodDelegate = new OnButtonPressedDelegate(CallBackClass.GetComponent<EX2D_GUIController>().OnButtonPressed);
			OnTouchedDelegate = new OnButtonTouchedDelegate(CallBackClass.GetComponent<EX2D_GUIController>().OnButtonTouched);
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	}
	
	public void InvokeCallBack()
	{
		// A disabled button swallows the click, so neither the delegate nor SendMessage runs.
		if(!ButtonEnable){ return; }
		
		if(UseClickSound && ClickSoundName != string.Empty){
			//SE
		}
		
		if(MethodDelegate != null)
		{
			if(MethodToInvoke == string.Empty || MethodToInvoke == null)
			{
				MethodDelegate(this);
				return;
			}
		}
		
		// SendMessage passes this button as the argument, and DontRequireReceiver means a missing
		// method is silently ignored.
		if(CallBackClass != null && !string.IsNullOrEmpty(MethodToInvoke))
		{
			CallBackClass.SendMessage(MethodToInvoke,this,SendMessageOptions.DontRequireReceiver);
		}
	}

	/// <summary>
	/// Touch-began and touch-move both report through the same OnButtonTouched delegate.
	/// </summary>
	public void OnTouchBeganCallBack()
	{
		if(!ButtonEnable){ return; }
		
		if(UseClickSound){
			//SE
		}
		
		if(OnTouchedDelegate != null)
		{
			OnTouchedDelegate(this);
			return;
		}
	}	

	public void OnTouchMoveCallBack()
	{
		if(!ButtonEnable){ return; }
		
		if(UseClickSound){
			//SE
		}
		
		if(OnTouchedDelegate != null)
		{
			OnTouchedDelegate(this);
			return;
		}
	}	

}
