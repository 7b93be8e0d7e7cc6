/*
 * Main menu: on start it removes the carried LevelCarrier, logs the movement of the first touch,
 * and shows a Play button that loads the level-select scene.
 */
using UnityEngine;

public class Menu_Main : MonoBehaviour {
	
	public GUISkin	mySkin;
	public GameObject LevelCarrierObject;
	
	public GameObject CameraObject;

	
	public float swipeSpeed = 0.05f;
	public object inputX;
	public object inputY;
	
	void Start () {
		// LevelCarrier survives scene loads through DontDestroyOnLoad, so an instance left over
		// from an earlier visit is found by name and destroyed here.
		LevelCarrierObject = GameObject.Find("LevelCarrier");
		Destroy (LevelCarrierObject);
	
	}	
	
	void FixedUpdate () {
		if (Input.touchCount > 0) {
			
			if (Input.GetTouch(0).phase == TouchPhase.Moved){
				var _touchDeltaPosition = Input.GetTouch(0).deltaPosition;
				var _valueXToRotate = _touchDeltaPosition.x * swipeSpeed;
				var _valueYToRotate = _touchDeltaPosition.y * swipeSpeed;
				
				Debug.Log("X, Y: " + _touchDeltaPosition.x + ", " + _touchDeltaPosition.y);
			}
		}
	}	
	
	void OnGUI () {
		GUI.skin = mySkin;

		if(GUI.Button(new Rect(Screen.width/2 - 150, Screen.height - 70, 300, 50), "Play!")){
			Application.LoadLevel("AR_PyratesRun_Lvl_Select");
		}
	}
}
