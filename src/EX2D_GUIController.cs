/*
 * Base for touch-driven GUI panels. Each frame it turns the first touch, or the mouse, into a
 * touch phase and raycasts the GUI layer for EX2D_Button colliders. On release it fires the
 * button's callback when press and release hit the same button and that button's callback object
 * has this panel's name. Open and Close move the panel through the State values, and subclasses
 * hook in through the virtual On* and animation methods. Input is handled only while
 * ControllerEnabled is true, which the open and close paths toggle.
 */
using System;
using UnityEngine;

public class EX2D_GUIController : MonoBehaviour
{
	/// <summary>
	/// Panels start Closed, and Opening and Closing count as moving, which blocks clicks.
	/// </summary>
	private State currentState = State.Closed;

	public Camera GUICamera;

	public LayerMask GUILayerMask;

	public enum State
	{
		Idle,
		Opening,
		Opened,
		Closing,
		Closed
	}
	
	public State GetState()
	{
		return currentState;
	}
	
	public bool ControllerEnabled;
	public bool BackKeyEnabled;
	
	public bool CurrentFlag;
	
	protected bool IsMoving()
	{
		return currentState == State.Opening || currentState == State.Closing;
	}
	
	private class ButtonDictionaryElement 
	{
		public EX2D_Button Button;
		public Vector3 ButtonPosition;
	}
	
	/// <summary>
	/// Pressed buttons grow 5% in x and y, and release sets their scale to (1,1,1), not to the
	/// value before the press.
	/// </summary>
	private static Vector3 mPressedScale = new Vector3(1.05f, 1.05f, 1f);

	void Awake()
	{
		this.Initialize();
	}

	// Use this for initialization
	void Start()
	{
		// Replaces any camera set in the inspector with the main camera.
		GUICamera = Camera.mainCamera;

		// Adds a child ButtonBack button whose callback object is this panel.
		dummyBackKeyButton = new GameObject("ButtonBack");
		EX2D_Button button = dummyBackKeyButton.AddComponent<EX2D_Button>();
		button.CallBackClass = base.gameObject;
		dummyBackKeyButton.transform.parent = base.gameObject.transform;
	}
	
	// Update is called once per frame
	void Update()
	{
		// OnUpdateMain runs even while the controller is disabled, but touch handling and
		// OnUpdateSub do not.
		OnUpdateMain();
		if (!ControllerEnabled)
			return;
		CheckTouch();

		OnUpdateSub();
	}
	
	protected Vector3 mBeginInputPosition;
	protected Vector3 mPrevInputPosition;
	protected string mBeginInputButton;
	protected EX2D_Button mPressedButton = null;
	public Vector3 aInputPosition;

	protected void CheckTouch()
	{
		TouchPhase touchPhase = TouchPhase.Stationary;
		if (Input.touchCount>0)
		{
			this.aInputPosition = Input.GetTouch(0).position;
			touchPhase = Input.GetTouch(0).phase;
		}
		else
		{
			// Later checks win, so a frame with both movement and button-up counts as Ended. On
			// button-down the previous position is set to the current one, so that frame stays
			// Began.
			if (Input.GetMouseButtonDown(0)) {
				touchPhase = TouchPhase.Began;
				this.mPrevInputPosition = Input.mousePosition;
			}
			if (this.mPrevInputPosition != Input.mousePosition) {
				touchPhase = TouchPhase.Moved;
			}
			if (Input.GetMouseButtonUp(0)) {
				touchPhase = TouchPhase.Ended;
			}

			this.aInputPosition = Input.mousePosition;
		}
		if (touchPhase == TouchPhase.Began)
		{
			this.mBeginInputPosition = this.aInputPosition;
			this.mBeginInputButton = string.Empty;
			Ray aRay = this.GUICamera.ScreenPointToRay(this.aInputPosition);
				RaycastHit aRaycastHit;
				// The raycast reaches 1000 units and only hits colliders on GUILayerMask.
				if (Physics.Raycast(aRay,out aRaycastHit, 1000, GUILayerMask.value))
				{
					EX2D_Button aButton = aRaycastHit.collider.gameObject.GetComponent<EX2D_Button>();
					if (aButton != null)
					{
						//pause
						ActionHelper.onPause = true;

						this.mBeginInputButton = aButton.name;
						this.mPressedButton = aButton;
						if(aButton.ButtonScaleEnable)
							this.mPressedButton.gameObject.transform.localScale = Vector3.Scale(this.mPressedButton.gameObject.transform.localScale, mPressedScale);
						
						// The touch-began callback fires only when the button's callback object
						// has the same name as this panel.
						if(this.mPressedButton.CallBackClass != null && this.mPressedButton.CallBackClass.name == this.gameObject.name)
						{
							this.mPressedButton.OnTouchBeganCallBack();
						}
					}
				}
			// OnTouchBegan runs whether or not a button was hit, and its result is ignored.
			OnTouchBegan();
		}
		else if (touchPhase == TouchPhase.Moved)
		{
			this.mPrevInputPosition = this.aInputPosition;
			OnTouchMoved();
		}
		else if (touchPhase == TouchPhase.Ended || touchPhase == TouchPhase.Canceled)
		{
			// A cancelled touch or a subclass returning false here suppresses the click; the scale
			// reset below still runs.
			bool isEnded = touchPhase == TouchPhase.Ended && OnTouchEnded();

			if(isEnded)
			{
				Ray aRay = this.GUICamera.ScreenPointToRay(this.aInputPosition);
				RaycastHit aRaycastHit;
				if (Physics.Raycast(aRay, out aRaycastHit, 1000, GUILayerMask.value))
				{
					EX2D_Button aButton = aRaycastHit.collider.gameObject.GetComponent<EX2D_Button>();
					// A click needs the same button name as at press, a panel that is not moving,
					// an enabled component and a callback object named like this panel.
					if (aButton != null &&
					    aButton.name == this.mBeginInputButton && 
					    aButton.CallBackClass != null && 
					    !IsMoving() && aButton.enabled &&
					    aButton.CallBackClass.name == this.gameObject.name )
					{
						aButton.InvokeCallBack();
					}
				}
			}

			if(this.mPressedButton && this.mPressedButton.ButtonScaleEnable)
			{
				this.mPressedButton.gameObject.transform.localScale = new Vector3(1, 1, 1);
			}
			this.mPressedButton = null;
		}

		if(Input.GetKeyUp(KeyCode.Escape))
		{
			OnEscape();
		}
	}
	
	private void CheckTransition()
	{
		switch (currentState)
		{
		case State.Opening:
			break;
		case State.Closing:
			break;
		default:
			break;
		}
	}

	public virtual void OnButtonPressed(EX2D_Button iButton)
	{
		
	}	

	GameObject dummyBackKeyButton;

	protected UnityEngine.Object payloadObject;
	
	public virtual void Open(string animationName)
	{
		base.gameObject.SetActive(true);
		AssignLocalizedStrings();
		// The name None skips animation, so the panel opens and takes input at once. Otherwise
		// input stays off until OnOpened is called.
		if (animationName.Equals("None"))
		{
			currentState = State.Opened;
			ControllerEnabled = true;
			OnOpened();
			return;
		}
		PlayOpenAnimation(animationName);
		
	}


	public virtual void Open(string animationName, UnityEngine.Object payload)
	{
		payloadObject = payload;
		Open(animationName);
	}

	protected virtual void AssignLocalizedStrings()
	{
		
	}
	
	public virtual void Close(string animationName)
	{
		// Close destroys the payload passed to Open, so callers hand over ownership of it.
		if(payloadObject != null)
		{
			UnityEngine.Object.Destroy(payloadObject);
			payloadObject = null;
		}
		
		if (animationName.Equals("None"))
		{
			currentState = State.Closed;
			ControllerEnabled = false;
			OnClosed();
			base.gameObject.SetActive(false);
			return;
		}
		// An animated close disables input at once, and OnClosed must be called when the animation
		// ends to finish and deactivate the panel.
		ControllerEnabled = false;
		PlayCloseAnimation(animationName);
	}
	
	protected virtual void PlayOpenAnimation(string animationName)
	{
		currentState = State.Opening;
	}
	
	protected virtual void PlayCloseAnimation(string animationName)
	{
		currentState = State.Closing;
	}
	
	public virtual void OnOpened()
	{
		currentState = State.Opened;
		ControllerEnabled = true;
	}
	
	public virtual void OnClosed()
	{
		currentState = State.Closed;
		ControllerEnabled = false;
		base.gameObject.SetActive(false);
	}
	
	protected virtual void OnUpdateMain()
	{}

	protected virtual void OnUpdateSub()
	{}

	protected virtual bool OnTouchBegan()
	{
		return true;
	}

	protected virtual bool OnTouchMoved()
	{
		return true;
	}
	
	protected virtual bool OnTouchEnded()
	{
		return true;
	}

	public virtual void OnButtonTouched(EX2D_Button iButton)
	{
		
	}

	public virtual void Initialize()
	{
		
	}

	public virtual void OnEscape()
	{
		if(ControllerEnabled && BackKeyEnabled)
		{
			GameController.GetInstance().ApplyPause();
		}
	}

}
