/*
 * Turns the camera from mouse, accelerometer or touch-drag input, chosen by
 * GameVar.GameControlles, and eases its field of view toward a shared zoom target. Each unpaused
 * frame, Update first steps the field of view. Then, unless the zoom slider is held or the game is
 * on the LF or LC page, it turns input into clamped rotationX and rotationY, blends a smoothed
 * copy toward them and writes that to the local Euler angles. ZoomCamera and ExtraZoom only set
 * the static _targetFieldOfView, and SetFieldOfView moves the real camera toward it.
 */
using UnityEngine;

public class CameraController : MonoBehaviour {
	
	//--
	public static CameraController myScript;
	//--
	public float _minXAngle;
	public float _maxXAngle;
	public float _minYAngle;
	public float _maxYAngle;
	public float sensitivityX;
	public float sensitivityY;
	//- Zoom
	private Camera _targetCamera;
	public static float _targetFieldOfView;
	public static float speed;
	public float rotationY;
	public float rotationX;
	private Vector3 firstPoint;
	private Vector3 secondPoint;
	private Vector3 FinalRotWithLerp;
	public float extraXVal;
	public float extraYVal;
	public float xTemp;
	public float yTemp;
	public float downTime;
	public float fingerId;
	public float scopeVal;
	public float tempRotationY;
	public float tempRotationX;
	bool zoomMode = false;		// Zoomn Button event down and Up, on Device.
	public int _targetZoomVal;
	public GUITexture Btn_Zoom;
	public GUITexture Btn_ZoomSlider;
	public Texture Tex_Zoom1;
	public Texture Tex_Zoom2;
	
	void Awake ()
	{
		myScript = this;
		
	}
	// Use this for initialization
	void Start () 
	{

		Vector3 RotationVal = new Vector3 (-rotationY + extraXVal,rotationX + extraYVal, 0);
		transform.localEulerAngles = RotationVal;
		_targetFieldOfView = 60;
		speed = 20;
		_targetCamera =  GetComponent<Camera>();	
	}
	
	// Update is called once per frame
	void Update ()
	{	
		// A time scale of zero means paused, and returning here also stops the zoom step.
		if(Time.timeScale == 0f)
			return;
		
		if(Input.GetMouseButtonDown(0)) 
		{
		
		}

		SetFieldOfView();
		
		//-
		if( ZoomSlider.myScript.Is_AtSlider == false && GameManger.myScript.GameState != GameManger.MyGameState.LF_Page && GameManger.myScript.GameState != GameManger.MyGameState.LC_Page)
		{
			if (Input.GetKeyDown (KeyCode.Z)) 
			{
				ZoomCamera();
			}
			
			//-
			if (GameVar.GameControlles == 1) 
			{
			if(!ZoomSlider.myScript.Is_AtSlider)
			{
				tempRotationX += Input.GetAxis("Mouse X") * sensitivityX;
				tempRotationY += Input.GetAxis("Mouse Y") * sensitivityY;
				
				rotationX = Mathf.Clamp (tempRotationX, _minXAngle ,_maxXAngle);
				rotationY = Mathf.Clamp (tempRotationY, _minYAngle, _maxYAngle );
				
				// Sensitivity follows the zoom: 60 gives 7.5 and 40 gives 5, so a narrower view
				// turns slower. It is set after use, so it takes effect next frame.
				sensitivityX = 5 * _targetFieldOfView / 40;
				sensitivityY = 5 * _targetFieldOfView / 40;	
			}
			}
			//---
			else if (GameVar.GameControlles == 2) 
			{
				//------
				// IPhone and IPad
				sensitivityX = 5 * _targetFieldOfView / 40;
				sensitivityY = 5 * _targetFieldOfView / 40;	
				rotationX += Input.acceleration.x * sensitivityX/5;
				// The 0.35 offset moves the resting point, so the vertical angle holds still when
				// acceleration.y is about -0.35 rather than zero.
				rotationY += (Input.acceleration.y+ 0.35f) * sensitivityY/5;
				rotationX = Mathf.Clamp (rotationX, _minXAngle + _targetFieldOfView / 20,_maxXAngle  + _targetFieldOfView / 20 );
				rotationY = Mathf.Clamp (rotationY, _minYAngle + _targetFieldOfView / 20, _maxYAngle  + _targetFieldOfView / 20);
				
						
			}
			
			//--
			//---
				else if(!ZoomSlider.myScript.Is_AtSlider && GameManger.myScript.GameState != GameManger.MyGameState.LF_Page  )
				{
						// Reached for any control value other than 1 or 2, but the result is only
						// written to the transform for 3.
						if(Input.touchCount != 0)
						{
							if(Input.GetTouch(0).phase == TouchPhase.Began)
								 {
									 fingerId = Input.GetTouch(0).fingerId;
									 firstPoint = Input.GetTouch(0).position;
									
									 xTemp = rotationX;
									yTemp  = rotationY;
								 }
							else if(Input.GetTouch(0).phase == TouchPhase.Moved)
								{
									// Moves from a finger other than the one that began the drag
									// are ignored.
									if(fingerId == Input.GetTouch(0).fingerId)
									{
										secondPoint = Input.GetTouch(0).position;
										// A full-width drag turns 180 degrees at a field of view
										// of 40. For example, 480 pixels on a 1920-wide screen
										// gives 45 degrees, and only 22.5 at 20; height maps to 90
										// degrees.
										float dragRotationX = xTemp + ( secondPoint.x - firstPoint.x)* 180 / Screen.width * (_targetFieldOfView / 40);
										float dragRotationY = yTemp +  (secondPoint.y - firstPoint.y )* 90/ Screen.height* (_targetFieldOfView / 40);
										
										rotationX = Mathf.Clamp (dragRotationX, _minXAngle + _targetFieldOfView / 20,_maxXAngle  + _targetFieldOfView / 20 );
										rotationY = Mathf.Clamp (dragRotationY, _minYAngle + _targetFieldOfView / 20, _maxYAngle  + _targetFieldOfView / 20);
									}
								}
						}
				}
			extraXVal = Mathf.Sin(Time.time )/100;
			extraYVal = Mathf.Cos(Time.time) /100;
			
			//--
			FinalRotWithLerp.x =  Mathf.Lerp(FinalRotWithLerp.x,rotationX,Time.deltaTime * 2); 
			FinalRotWithLerp.y = Mathf.Lerp(FinalRotWithLerp.y,rotationY,Time.deltaTime * 2);
			FinalRotWithLerp.z = 0;
			
			// Rotation is written for controls 1, 2 and 3.
			if (GameVar.GameControlles == 3) 
			{
			Vector3 RotationVal= new Vector3 (-FinalRotWithLerp.y + extraXVal,FinalRotWithLerp.x + extraYVal, 0);
			transform.localEulerAngles = RotationVal;
			}
			
			//---
			if (GameVar.GameControlles == 1 || GameVar.GameControlles == 2) 
			{
			Vector3 RotationVal= new Vector3 (-FinalRotWithLerp.y + extraXVal,FinalRotWithLerp.x + extraYVal, 0);
			transform.localEulerAngles = RotationVal;
			}
			
			
			}
			else
			{
					
					
					
			}

		}
	
		// -- Zoom Release Event
		void ButtonEventDown(Vector3 Pos)
		{
				// Any texture other than Tex_Zoom1 becomes Tex_Zoom1, so the icon alternates on
				// each press inside the button.
				if(Btn_Zoom.GetScreenRect().Contains(Pos))
				{
						if(Btn_Zoom.texture == Tex_Zoom1)
						{
								Btn_Zoom.texture = Tex_Zoom2;
						}
						else
						{
								Btn_Zoom.texture = Tex_Zoom1;
						}
						ZoomCamera();
				}
				
		}
		/// <summary>
		/// Re-anchors a drag at the current rotation and records the time, only when exactly one
		/// finger is down; fingerId is left unchanged.
		/// </summary>
		public void SetTouchPosition()
		{
			if(Input.touchCount == 1)
				{
					firstPoint = Input.GetTouch(0).position;
					
					xTemp = rotationX;
					yTemp  = rotationY;
					
					downTime = Time.time;
				}
			 
		}
		
		
	// -- Zoom cameras
	void SetFieldOfView ()
	{
		if( _targetFieldOfView != _targetCamera.fieldOfView )
		{
			// Steps at speed degrees per second and snaps once within one degree. Going from 60 to
			// 40 steps for about 0.95 seconds, then the last degree is set at once.
			if (_targetCamera.fieldOfView > _targetFieldOfView+1 ) 
			{
				_targetCamera.fieldOfView -= Time.deltaTime * speed;
			}
			else if(_targetCamera.fieldOfView < _targetFieldOfView-1 )
			{
				_targetCamera.fieldOfView += Time.deltaTime * speed;
			}
			else
			{
				_targetCamera.fieldOfView = _targetFieldOfView;
			}
		}
	}
	
		// -- Binocular Zoom Events
		public void ZoomCamera ()
		{
				// Each call flips zoomMode. Entering uses _targetZoomVal minus the slider's
				// ZoomValue, and leaving returns to 40, not the 60 set in Start.
				if (!zoomMode)
				{
						zoomMode = true;
						_targetFieldOfView = _targetZoomVal - ZoomScript.myScript.ZoomValue;
				}
				else
				{
						zoomMode = false;
						_targetFieldOfView = 40;
				}
		}
		//--
		public void ExtraZoom ()
		{
				// Follows the slider's value without flipping zoomMode.
				_targetFieldOfView = _targetZoomVal - ZoomScript.myScript.ZoomValue;
		}

}
