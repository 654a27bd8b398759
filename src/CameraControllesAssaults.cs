/*
 * Rotates the camera from mouse, tilt or touch input according to GameVar.GameControlles, and
 * eases its field of view toward a zoom target. Update runs only while time is unpaused and always
 * steps the field of view first. Rotation is handled only while the zoom slider is free and the
 * game is not on the LF or LC page. Raw input becomes clamped rotationX and rotationY, which a
 * smoothed vector follows before it is written as local Euler angles. The zoom methods only change
 * the static target, which SetFieldOfView then chases.
 */
using UnityEngine;

public class CameraControllesAssaults : MonoBehaviour 
{
	//--
	public static CameraControllesAssaults myScript;
	//--
	public float _minXAngle;
	public float _maxXAngle;
	public float _minYAngle;
	public float _maxYAngle;
	public float sensitivityX;
	public float sensitivityY;
	//- Zoom
	private Camera _targetCamera;
	/// <summary>
	/// Static, so all instances of this class share one zoom target; Start resets it to 60.
	/// </summary>
	public static float _targetFieldOfView;
	public static float speed;
	public float rotationY;
	public float rotationX;
	private Vector3 firstPoint;
	private Vector3 secondPoint;
	/// <summary>
	/// Starts at zero, so the first frames ease the view from zero toward the rotation written in
	/// Start.
	/// </summary>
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
	
		// -
		void Awake ()
		{
				myScript = this;
		}

		// Use this for initialization
		void Start () 
		{
				
				// Euler x is the negated vertical rotation and Euler y the horizontal one,
				// matching Update.
				Vector3 RotationVal = new Vector3 (-rotationY + extraXVal,rotationX + extraYVal, 0);
				transform.localEulerAngles = RotationVal;
				_targetFieldOfView = 60;
				speed = 20;
				_targetCamera =  GetComponent<Camera>();
		}
	
		// Update is called once per frame
		void Update ()
		{	
				// Time scale zero is treated as paused, which also halts the zoom step.
				if (Time.timeScale == 0f)
						return;
		
				if (Input.GetMouseButtonDown (0)) {
			
				}

				SetFieldOfView ();
				//-
				if (ZoomSlider.myScript.Is_AtSlider == false &&
						GameManger.myScript.GameState != GameManger.MyGameState.LF_Page &&
						GameManger.myScript.GameState != GameManger.MyGameState.LC_Page) {
			
						if (Input.GetKeyDown (KeyCode.Z)) {
								ZoomCamera ();
						}
				
						//-
						if (GameVar.GameControlles == 1) {
								if (!ZoomSlider.myScript.Is_AtSlider) {
										tempRotationX += Input.GetAxis ("Mouse X") * sensitivityX;
										tempRotationY += Input.GetAxis ("Mouse Y") * sensitivityY;
				
										// Only the clamped copy drives the view; tempRotation
										// keeps the unclamped sum.
										rotationX = Mathf.Clamp (tempRotationX, _minXAngle, _maxXAngle);
										rotationY = Mathf.Clamp (tempRotationY, _minYAngle, _maxYAngle);
				
										// Recomputed after use, so the value applies next frame: 5
										// times the field of view over 40, e.g. 7.5 at 60.
										sensitivityX = 5 * _targetFieldOfView / 40;
										sensitivityY = 5 * _targetFieldOfView / 40;	
								}
						}
						//---
						else if (GameVar.GameControlles == 2) {
								//------
								// IPhone and IPad
								sensitivityX = 5 * _targetFieldOfView / 40;
								sensitivityY = 5 * _targetFieldOfView / 40;	
								rotationX += Input.acceleration.x * sensitivityX / 5;
								// The 0.35 offset sets the resting tilt, so a device held with
								// acceleration.y near -0.35 keeps the vertical angle still.
								rotationY += (Input.acceleration.y + 0.35f) * sensitivityY / 5;
								// Both limits move up by a twentieth of the field of view, 3
								// degrees at 60.
								rotationX = Mathf.Clamp (rotationX, _minXAngle + _targetFieldOfView / 20, _maxXAngle + _targetFieldOfView / 20);
								rotationY = Mathf.Clamp (rotationY, _minYAngle + _targetFieldOfView / 20, _maxYAngle + _targetFieldOfView / 20);
				
						
						}
			
						//--
						//---
						else if (!ZoomSlider.myScript.Is_AtSlider && 
								GameManger.myScript.GameState != GameManger.MyGameState.LF_Page && 
								Input.touchCount != 0) {
								//Touch.
								if (Input.GetTouch (0).phase == TouchPhase.Began) {
										// Begin anchors the drag: the finger, its start point and
										// the rotation at that moment.
										fingerId = Input.GetTouch (0).fingerId;
										firstPoint = Input.GetTouch (0).position;
						
										xTemp = rotationX;
										yTemp = rotationY;
								} else if (Input.GetTouch (0).phase == TouchPhase.Moved) {
										// Only the finger that began the drag can move the view.
										if (fingerId == Input.GetTouch (0).fingerId) {
												secondPoint = Input.GetTouch (0).position;
												// A full-width drag turns 180 degrees at a field of
												// view of 40, scaled by the zoom. For example, 960
												// pixels of a 1920 screen at 60 gives 135 degrees; a
												// full-height drag gives 90.
												float dragRotationX = xTemp + (secondPoint.x - firstPoint.x) * 180 / Screen.width * (_targetFieldOfView / 40);
												float dragRotationY = yTemp + (secondPoint.y - firstPoint.y) * 90 / Screen.height * (_targetFieldOfView / 40);
												
												rotationX = Mathf.Clamp (dragRotationX, _minXAngle + _targetFieldOfView / 20, _maxXAngle + _targetFieldOfView / 20);
												rotationY = Mathf.Clamp (dragRotationY, _minYAngle + _targetFieldOfView / 20, _maxYAngle + _targetFieldOfView / 20);
										}
								}
						}
						// A sway of at most 0.01 degrees is added to both angles.
						extraXVal = Mathf.Sin (Time.time) / 100;
						extraYVal = Mathf.Cos (Time.time) / 100;
			
						//--
						FinalRotWithLerp.x = Mathf.Lerp (FinalRotWithLerp.x, rotationX, Time.deltaTime * 2); 
						FinalRotWithLerp.y = Mathf.Lerp (FinalRotWithLerp.y, rotationY, Time.deltaTime * 2);
						FinalRotWithLerp.z = 0;
			
						// The transform is rotated for controls 1, 2 and 3.
						if (GameVar.GameControlles == 3) {
								Vector3 RotationVal = new Vector3 (-FinalRotWithLerp.y + extraXVal, FinalRotWithLerp.x + extraYVal, 0);
								transform.localEulerAngles = RotationVal;
						}
			
						//---
						if (GameVar.GameControlles == 1 || GameVar.GameControlles == 2) {
								Vector3 RotationVal = new Vector3 (-FinalRotWithLerp.y + extraXVal, FinalRotWithLerp.x + extraYVal, 0);
								transform.localEulerAngles = RotationVal;
						}
			
			
				} else {
					
					
					
				}

		}
		
		
		// -- Zoom Release Event
		void ButtonEventDown (Vector3 Pos)
		{
				if (Btn_Zoom.GetScreenRect ().Contains (Pos)) {
						// Anything but Tex_Zoom1 is set to Tex_Zoom1, so presses alternate the two
						// textures.
						if (Btn_Zoom.texture == Tex_Zoom1) {
								Btn_Zoom.texture = Tex_Zoom2;
						} else {
								Btn_Zoom.texture = Tex_Zoom1;
						}
						ZoomCamera ();
				}
				
		}
		/// <summary>
		/// With exactly one touch, sets the drag anchor to the current rotation and stores the
		/// time; fingerId is not touched.
		/// </summary>
		public void SetTouchPosition ()
		{
				if (Input.touchCount == 1) {
						firstPoint = Input.GetTouch (0).position;
					
						xTemp = rotationX;
						yTemp = rotationY;
					
						downTime = Time.time;
				}
			 
		}
		
		
		// -- Zoom cameras
		void SetFieldOfView ()
		{
				if (_targetFieldOfView != _targetCamera.fieldOfView) {
						// Steps at speed degrees per second, 20 after Start, and snaps once within
						// a degree. From 40 to 20, it steps until 21 (about 0.95 seconds), then
						// jumps to 20.
						if (_targetCamera.fieldOfView > _targetFieldOfView + 1) {
								_targetCamera.fieldOfView -= Time.deltaTime * speed;
						} else if (_targetCamera.fieldOfView < _targetFieldOfView - 1) {
								_targetCamera.fieldOfView += Time.deltaTime * speed;
						} else {
								_targetCamera.fieldOfView = _targetFieldOfView;
						}
				}
		}
	
		// -- Binocular Zoom Events
		public void ZoomCamera ()
		{
				// Toggles zoomMode. Entering targets _targetZoomVal minus the slider's ZoomValue,
				// and leaving targets 40 rather than 60.
				if (!zoomMode) {
						zoomMode = true;
						_targetFieldOfView = _targetZoomVal - ZoomScript.myScript.ZoomValue;
				} else {
						zoomMode = false;
						_targetFieldOfView = 40;
				}
		}
		//--
		public void ExtraZoom ()
		{
				// Keeps the target in step with the slider without changing zoomMode.
				_targetFieldOfView = _targetZoomVal - ZoomScript.myScript.ZoomValue;
		}


}
