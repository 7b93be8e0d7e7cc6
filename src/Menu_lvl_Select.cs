using UnityEngine;
using System.Collections;
using System;
[Serializable]
public class Menu_lvl_Select : MonoBehaviour {
	/// <summary>
	/// Drawn for each level slot whose number is above UnlockedLevelNumber; pressing it does
	/// nothing.
	/// </summary>
	public Texture LockedIcon;
	/// <summary>
	/// UnLockedIcon is shown for an open level with score 0, and UnLockedIcon1 to UnLockedIcon3 for
	/// scores 1 to 3; a stored score outside 0 to 3 draws no button at all for that level.
	/// </summary>
	public Texture UnLockedIcon;
	public Texture UnLockedIcon1;
	public Texture UnLockedIcon2;
	public Texture UnLockedIcon3;
	/// <summary>
	/// Ammo slot that is highlighted and sent to LevelCarrier.AmmoToUse: 0, 1 or 2, matching the
	/// three ammo buttons from left to right. Start copies it from the saved SavedAmmoType.
	/// </summary>
	public int selectedAmmo;
	public Texture buttonHighlight;
	public Texture ShotUnLockedIcon1;
	public Texture ShotUnLockedIcon2;
	public Texture ShotUnLockedIcon3;
	public Texture ShotLocked;
	/// <summary>
	/// Flags read from UnlockShown1 to UnlockShown3; 0 means the matching unlock message has not
	/// been marked as shown. OnGUI writes 1 to the stored key but not to these fields.
	/// </summary>
	public int ShotUnlockShown1;
	public int ShotUnlockShown2;
	public int ShotUnlockShown3;
	public int SavedAmmoType;
	/// <summary>
	/// Value that Cheat_LevelScores writes into every level score; the ammo tier is set from it as
	/// well, capped at 2.
	/// </summary>
	public int cheat_LevelScoreNumber;
	/// <summary>
	/// Ammo tier read from ShotTypeUnlocks: 0 allows only the first ammo, 1 the first two, 2 all
	/// three. CheckForCannonUnlocks raises the stored value one step at a time.
	/// </summary>
	public int CurrentShotUnlock;
	public Texture GameLogo;
	/// <summary>
	/// Page_00_Icon is the strip drawn behind the page indicator, and Page_01 to Page_04 are drawn
	/// over it for SlideState 0 to 3.
	/// </summary>
	public Texture Page_00_Icon;
	public Texture Page_01_Icon;
	public Texture Page_02_Icon;
	public Texture Page_03_Icon;
	public Texture Page_04_Icon;
	public Texture LevelsTabRight;
	public Texture LevelsTabLeft;
	public Texture InstructionsTabLeft;
	public Texture SwaggerSetup;
	public Texture2D LoadingGraphic_AR;
	public Texture2D LoadingGraphic_nonAR;
	/// <summary>
	/// Tilt preset saved under PlayerSwaggerAngle: 0 for the flat device button, 0.75 for angled
	/// and 0.9 for upright.
	/// </summary>
	public float SwaggerAngle = 0.0f;
	public Texture Device_Upright;
	public Texture Device_Angled;
	public Texture Device_Flat;
	public GUISkin GUISkinForLvlSelect;
	public GUISkin GUISkinForStyle;
	public GUISkin UnlockSkin;
	/// <summary>
	/// Copied from LevelCarrier.CurrentUnlockedLevels in Start. Level N is open when this is at
	/// least N, except level 1, which is open for any value of 0 or more.
	/// </summary>
	public int UnlockedLevelNumber;
	/// <summary>
	/// Level number 1 to 30 picked in the grid; it is 0 until a level button is pressed.
	/// SetLevelToPlay copies it into LevelCarrier.
	/// </summary>
	public int LevelToPlay;
	/// <summary>
	/// Found by name in Start; every method here that touches LevelCarrier reaches it through this
	/// object.
	/// </summary>
	public GameObject UnlockedLevelObject;
	/// <summary>
	/// The MenuMusic and IntroSet objects are found in Start and destroyed by SetLevelToPlay just
	/// before a level loads.
	/// </summary>
	public GameObject MenuMusicObject;
	public GameObject IntroSetObject;
	public float swipeSpeed = 0.05f;
	/// <summary>
	/// Horizontal finger movement in pixels, summed from the touch delta. FixedUpdate treats 4 or
	/// more as a right swipe and -4 or less as a left swipe, and zeroes it after each moved touch.
	/// </summary>
	public int inputX;
	public int inputY;
	/// <summary>
	/// Object whose x position MoveNav sets to -hSliderValue/500, so the 3D view pans along with
	/// the GUI pages.
	/// </summary>
	public GameObject CameraTarget;
	/// <summary>
	/// Index of the visible page: 0 is instructions, 1 is levels 1 to 10, 2 is levels 11 to 20 and
	/// 3 is levels 21 to 30. It changes only when a swipe tween completes or a menu button resets
	/// it to 1, and OnGUI picks the page icons from it.
	/// </summary>
	public int SlideState;
	/// <summary>
	/// Holds "default" for the mode choice, "Options" for the tilt presets or "lvlSelect" for the
	/// level grid. OnGUI draws only the blocks that match it, and Update uses it to decide what the
	/// back key does.
	/// </summary>
	public string MenuState;
	/// <summary>
	/// Horizontal GUI offset of the page strip in pixels. Page 1 sits at hSliderValue - 50, the
	/// instructions one screen width to its left, and the later level pages one and two widths to
	/// its right; each swipe tweens it by exactly one Screen.width.
	/// </summary>
	public float hSliderValue;
	public GameObject CameraObject;
	/// <summary>
	/// True while a swipe tween runs and while the default or Options screen is shown. FixedUpdate
	/// ignores touches whenever it is set. It is cleared by the tween callbacks or by choosing a
	/// mode or tilt preset.
	/// </summary>
	public bool isMoving;
	/// <summary>
	/// Either "AR" or "nonAR", set by the mode buttons. It picks the instructions graphic, shows
	/// Tilt Options only for "nonAR", and is passed to LevelCarrier.GameVersion.
	/// </summary>
	public string selectedGameVersion;
	/// <summary>
	/// Gate for Application.Quit. It is set false when the back key leaves a submenu and set true
	/// again by runQuitTimer one second later, so one press cannot both leave a submenu and quit.
	/// </summary>
	public bool isAbleToQuit;
	/// <summary>
	/// Saved result for each of the 30 levels, read from PlayerPrefs and expected to be 0 to 3; a
	/// level with no saved key also reads as 0.
	/// </summary>
	public int LevelScore01;
	public int LevelScore02;
	public int LevelScore03;
	public int LevelScore04;
	public int LevelScore05;
	public int LevelScore06;
	public int LevelScore07;
	public int LevelScore08;
	public int LevelScore09;
	public int LevelScore010;
	public int LevelScore011;
	public int LevelScore012;
	public int LevelScore013;
	public int LevelScore014;
	public int LevelScore015;
	public int LevelScore016;
	public int LevelScore017;
	public int LevelScore018;
	public int LevelScore019;
	public int LevelScore020;
	public int LevelScore021;
	public int LevelScore022;
	public int LevelScore023;
	public int LevelScore024;
	public int LevelScore025;
	public int LevelScore026;
	public int LevelScore027;
	public int LevelScore028;
	public int LevelScore029;
	public int LevelScore030;
	public bool toggleBool = true;
	/// <summary>
	/// Loads saved state and resolves scene objects. The order matters: the tier and scores must be
	/// loaded before CheckForCannonUnlocks reads them, and UnlockedLevelNumber must be known before
	/// the fresh-profile check decides whether to clear the ammo keys.
	/// </summary>
	public virtual void  Start (){
		isAbleToQuit = true;
		isMoving = false;
		SlideState = 1;
		// Integer division places page 1 two hundred pixels left of centre; a width of 1280 gives
		// 640 - 200 = 440, and a width of 1281 also gives 440.
		hSliderValue = Screen.width / 2 - 200;
		MenuState = "default";
		// GameObject.Find returns null when no active object has the name, and the GetComponent
		// cast below would then throw, so these names must exist in the scene.
		UnlockedLevelObject = GameObject.Find("LevelCarrier");
		MenuMusicObject = GameObject.Find("MenuMusic");
		IntroSetObject = GameObject.Find("IntroSet");
		LevelToPlay = 0;
		GetShotTypeUnlocks();
		GetLevelScores();
		LevelCarrier lc = (LevelCarrier)UnlockedLevelObject.gameObject.GetComponent(typeof(LevelCarrier));
		UnlockedLevelNumber = lc.CurrentUnlockedLevels;
		// Clears the level held in LevelCarrier, so a level picked before returning to this menu
		// is not kept.
		lc.LevelToPlay = 0;
		// A count of zero unlocked levels is treated as a fresh profile, so the ammo tier, chosen
		// ammo and unlock-notice flags are cleared. GetShotTypeUnlocks then reads them again, so
		// this visit uses the cleared values. GetSavedAmmoType runs after it and reads the cleared
		// ammo type.
		if(UnlockedLevelNumber == 0){
			PlayerPrefs.SetInt("ShotTypeUnlocks", 0);
			PlayerPrefs.SetInt("SavedAmmoType", 0);
			PlayerPrefs.SetInt("UnlockShown1", 0);
			PlayerPrefs.SetInt("UnlockShown2", 0);
			PlayerPrefs.SetInt("UnlockShown3", 0);
			GetShotTypeUnlocks();
		}
		GetSavedAmmoType();
		// Runs last because it compares the loaded tier and scores. Any tier it writes goes only
		// to PlayerPrefs, so the fields keep the old tier for the rest of this visit.
		CheckForCannonUnlocks();
	}
	
	/// <summary>
	/// Hands the chosen level and game mode to LevelCarrier and removes the menu music and intro
	/// objects. Each level button calls it before Application.LoadLevel, so the values are in place
	/// when the load is requested.
	/// </summary>
	public virtual void  SetLevelToPlay (){
		LevelCarrier lc = (LevelCarrier)UnlockedLevelObject.gameObject.GetComponent(typeof(LevelCarrier));
		lc.LevelToPlay = LevelToPlay;
		lc.GameVersion = selectedGameVersion;
		Destroy(MenuMusicObject);
		Destroy(IntroSetObject);
	}
	
	/// <summary>
	/// Pushes the mode as soon as it is chosen, so LevelCarrier.GameVersion is set before any level
	/// is picked.
	/// </summary>
	public virtual void  SetGameVersion (){
		LevelCarrier lc = (LevelCarrier)UnlockedLevelObject.gameObject.GetComponent(typeof(LevelCarrier));
		lc.GameVersion = selectedGameVersion;
	}
	
	/// <summary>
	/// Turns one-finger drags into page swipes. Only the first touch is read, and only in the Moved
	/// phase. Nothing happens while isMoving is set, which stops a second tween from starting
	/// before the first finishes.
	/// </summary>
	public virtual void  FixedUpdate (){
		if (isMoving == false) {
			if (Input.touchCount > 0) {
				Vector2 touch;
				// If the screen is being touched
				if (Input.GetTouch (0).phase == TouchPhase.Moved) {
					touch = Input.GetTouch (0).deltaPosition;
					// The cast to int truncates each delta toward zero, so 3.9 adds 3. Because
					// inputX is reset after every moved touch, a swipe needs one reading of at
					// least 4 pixels in one direction.
					inputX = (int)(inputX + touch.x);
					inputY = (int)(inputY + touch.y);
					
					// A rightward drag moves the strip right by one width and brings the page on
					// the left into view. It is allowed while hSliderValue is at most
					// Screen.width: with a width of 1280, starting at 440, the value goes to 1720
					// and then stops, taking SlideState from 1 to 0.
					if (inputX >= 4) {
						inputX = 0;
						if(hSliderValue <= Screen.width){
							isMoving = true;
								print("RightSwipeDetected");	
								
							// ValueTo tweens a float from the current offset to one width away
							// with exponential ease-out. It sends MoveNav each value and
							// MoveNavDoneR at the end, and this object receives both messages.
							iTween.ValueTo(this.gameObject, iTween.Hash("from", hSliderValue , "to", hSliderValue+ Screen.width,
								"onupdate", "MoveNav","easetype", iTween.EaseType.easeOutExpo ,"oncomplete", "MoveNavDoneR"));
						}
					}
					
					if (inputX <= -4) {
						inputX = 0;
					// Left swipes are allowed while hSliderValue is at least minus one screen
					// width, so with a width of 1280 starting at 440 the values go 440, -840,
					// -2120 and then stop, which moves SlideState from 1 to 2 to 3 and no further.
					if(hSliderValue >= -Screen.width){
						isMoving = true;
							print("LeftSwipeDetected");
							
							iTween.ValueTo(this.gameObject, iTween.Hash("from", hSliderValue , "to", hSliderValue- Screen.width,
								"onupdate", "MoveNav","easetype", iTween.EaseType.easeOutExpo ,"oncomplete", "MoveNavDoneL"));
					 }
					}
					// Cleared on every moved touch, even when no swipe fired, so small movements
					// do not add up across frames.
					inputX = 0;
				}
			}
		}
	}

	// Update is called once per frame
	public virtual void Update (){
		// On the back or menu key, Options returns straight to the start menu, and the level grid
		// plays the camera tweens back toward the start view. Both paths set isAbleToQuit false
		// before the quit check below runs in the same call, so that check fails for this press.
		if (Input.GetKeyDown("escape") || Input.GetKeyDown(KeyCode.Menu)){
			if(MenuState == "Options"){
					MenuState = "default";
					isAbleToQuit = false;
					StartCoroutine(runQuitTimer());
			}
			if(MenuState == "lvlSelect"){
					// Looks up named iTweenEvent components on CameraObject and plays them; these
					// names must match events set up on that object.
					iTweenEvent.GetEvent(CameraObject, "ZoomToStart").Play();		
					iTweenEvent.GetEvent(CameraObject, "TurnTwardStart").Play();
					MenuState = "default";
					isAbleToQuit = false;
					StartCoroutine(runQuitTimer());
			}
			// Quitting needs both the default menu and an expired one-second timer.
			if(MenuState == "default" && isAbleToQuit){
				// The timer started here sets isAbleToQuit true a second later. Application.Quit
				// has no effect in the editor, where the log line shows that this branch ran.
				StartCoroutine(runQuitTimer());
				Application.Quit();
				print("App Was quitted");
			}
		}
	}

	/// <summary>
	/// Coroutine that waits one second of scaled game time and then allows quitting again; starting
	/// it more than once just sets the flag more than once.
	/// </summary>
	public virtual IEnumerator runQuitTimer (){
		yield return new WaitForSeconds(1);
		isAbleToQuit = true;
	}

	/// <summary>
	/// Called by iTween with each tweened value. It stores the value as the GUI offset and maps it
	/// to the camera target's x by dividing by -500, so 440 gives -0.88 and -840 gives 1.68. Only x
	/// changes; y and z keep their values.
	/// </summary>
	public virtual void  MoveNav ( float  value  ){
		hSliderValue = value;
		var targetX = -value/500;
		var targetPosition = CameraTarget.transform.position;
		targetPosition.x = targetX;
		CameraTarget.transform.position = targetPosition;
	}

	/// <summary>
	/// Completion callback for a left swipe. The strip has moved one width left, so the next page
	/// to the right is showing and SlideState goes up by one.
	/// </summary>
	public virtual void  MoveNavDoneL (){
		isMoving = false;
		SlideState += 1;
	}
	
	/// <summary>
	/// Completion callback for a right swipe; SlideState goes down by one and reaches 0 on the
	/// instructions page.
	/// </summary>
	public virtual void  MoveNavDoneR (){
		isMoving = false;
		SlideState -= 1;
	}

	/// <summary>
	/// Immediate-mode GUI that runs several times per frame for layout and input events, so every
	/// button is tested on each call and the state fields decide what is drawn. The logo is drawn
	/// on all screens, and the rest depends on MenuState.
	/// </summary>
	public virtual void  OnGUI (){
		GUI.DrawTexture(new Rect(Screen.width/2 - 300, 10, 600, 130), GameLogo, ScaleMode.ScaleToFit, true, 0);
		if (MenuState == "default"){
			// Setting isMoving true on each GUI call keeps swipes off while the mode choice is
			// shown.
			isMoving = true;
			
			GUI.skin = UnlockSkin;
			// A notice shows only for the tier in CurrentShotUnlock. The stored UnlockShown flag
			// is set to 1 at once, but ShotUnlockShown1 stays 0, so the box stays up for this
			// visit and is hidden after the next Start reads the flag.
			if (CurrentShotUnlock == 1 && ShotUnlockShown1 == 0){
				PlayerPrefs.SetInt("UnlockShown1", 1);
				GUI.Box(new Rect(Screen.width/2 - 150, Screen.height/2+80, 300, 35), "Grape Shot Ammo Unlocked!");
			}
			if (CurrentShotUnlock == 2 && ShotUnlockShown2 == 0){
				PlayerPrefs.SetInt("UnlockShown2", 1);
				GUI.Box(new Rect(Screen.width/2 - 150, Screen.height/2+80, 300, 35), "Explosive Shot Ammo Unlocked!");
			}
			
			GUI.skin = GUISkinForStyle;
				// Both mode buttons turn the camera toward the guns, store the mode in
				// LevelCarrier and open the level grid on page 1. They also reset the strip to its
				// starting offset and turn swipes back on.
				if (GUI.Button(new Rect(Screen.width/2 - 150, Screen.height/2 - 80, 300, 50), "Classic Edition")){
					iTweenEvent.GetEvent(CameraObject, "ZoomToGuns").Play();		
					iTweenEvent.GetEvent(CameraObject, "TurnTwardShip").Play();
					selectedGameVersion = "nonAR";
					SetGameVersion();
					isMoving = false;
					MenuState = "lvlSelect";
					SlideState = 1;
					hSliderValue = Screen.width/2 - 200;
				}
				
				if (GUI.Button(new Rect(Screen.width/2 - 150, Screen.height/2 , 300, 50), "Augmented Reality Edition")){
					iTweenEvent.GetEvent(CameraObject, "ZoomToGuns").Play();		
					iTweenEvent.GetEvent(CameraObject, "TurnTwardShip").Play();
					selectedGameVersion = "AR";
					SetGameVersion();
					isMoving = false;
					MenuState = "lvlSelect";
					SlideState = 1;
					hSliderValue = Screen.width/2 - 200;
				}
		}
		
		// Tilt presets. Each button saves its angle through SetSwagger and returns to the grid on
		// page 1. hSliderValue needs no reset here because Tilt Options already reset it on the
		// way in.
		if (MenuState == "Options"){
			isMoving = true;
			GUI.skin = GUISkinForStyle;
			if (GUI.Button(new Rect(Screen.width/2 - 325, Screen.height/2 - 90, 200, 163), Device_Flat)){
				SwaggerAngle = 0.0f;
				SetSwagger();
				isMoving = false;
				MenuState = "lvlSelect";
				SlideState = 1;
				
			}
			if (GUI.Button(new Rect(Screen.width/2 - 100, Screen.height/2 - 90, 200, 163), Device_Angled)){
				SwaggerAngle = 0.75f;
				SetSwagger();
				isMoving = false;
				MenuState = "lvlSelect";
				SlideState = 1;
				
			}
			
			if (GUI.Button(new Rect(Screen.width/2 + 125, Screen.height/2 - 90, 200, 163), Device_Upright)){
				SwaggerAngle = 0.9f;
				SetSwagger();
				isMoving = false;
				MenuState = "lvlSelect";
				SlideState = 1;
				
			}
		}
		
		// Everything from here to the end of OnGUI is drawn only on the level grid screen.
		if (MenuState == "lvlSelect"){
			GUI.skin = GUISkinForStyle;
				if (selectedGameVersion == "nonAR"){
					// Only the classic mode offers tilt presets.
					if (GUI.Button(new Rect(Screen.width/2 - 250, Screen.height/2 + 110, 300, 45), "Tilt Options")){
						isMoving = false;
						MenuState = "Options";
						SlideState = 1;
						hSliderValue = Screen.width/2 - 200;
					}
				}
				
				// Ammo row, with one button per ammo type at +76, +141 and +206 from centre. Tier
				// 0 enables only the first, tier 1 the first two and tier 2 all three; locked
				// buttons are drawn but do nothing. Any other tier value draws no ammo buttons.
				if (CurrentShotUnlock == 0){
					if(GUI.Button(new Rect(Screen.width/2 + 76, Screen.height/2 + 110, 45, 45), ShotUnLockedIcon1)){
						// A choice is written to PlayerPrefs, to LevelCarrier for the next level
						// and to selectedAmmo for the highlight, so it survives a restart and
						// GetSavedAmmoType restores it.
						PlayerPrefs.SetInt("SavedAmmoType", 0);
						LevelCarrier lc = (LevelCarrier)UnlockedLevelObject.gameObject.GetComponent(typeof(LevelCarrier));
						lc.AmmoToUse = 0;
						selectedAmmo = 0;
					}
					if(GUI.Button(new Rect(Screen.width/2 + 141, Screen.height/2 + 110, 45, 45), ShotLocked))
					{	
					}
					if(GUI.Button(new Rect(Screen.width/2 + 206, Screen.height/2 + 110, 45, 45), ShotLocked))
					{
					}
				}
				if (CurrentShotUnlock == 1){
					if(GUI.Button(new Rect(Screen.width/2 + 76, Screen.height/2 + 110, 45, 45), ShotUnLockedIcon1)){
						PlayerPrefs.SetInt("SavedAmmoType", 0);
						LevelCarrier lc = (LevelCarrier)UnlockedLevelObject.gameObject.GetComponent(typeof(LevelCarrier));
						lc.AmmoToUse = 0;
						selectedAmmo = 0;
					}
					if(GUI.Button(new Rect(Screen.width/2 + 141, Screen.height/2 + 110, 45, 45), ShotUnLockedIcon2))
					{	
						PlayerPrefs.SetInt("SavedAmmoType", 1);
						LevelCarrier lc = (LevelCarrier)UnlockedLevelObject.gameObject.GetComponent(typeof(LevelCarrier));
						lc.AmmoToUse = 1;
						selectedAmmo = 1;
					}
					if(GUI.Button(new Rect(Screen.width/2 + 206, Screen.height/2 + 110, 45, 45), ShotLocked)){
					}
				}
				if (CurrentShotUnlock == 2){
					if(GUI.Button(new Rect(Screen.width/2 + 76, Screen.height/2 + 110, 45, 45), ShotUnLockedIcon1)){
						PlayerPrefs.SetInt("SavedAmmoType", 0);
						LevelCarrier lc = (LevelCarrier)UnlockedLevelObject.gameObject.GetComponent(typeof(LevelCarrier));
						lc.AmmoToUse = 0;
						selectedAmmo = 0;
					}
					if(GUI.Button(new Rect(Screen.width/2 + 141, Screen.height/2 + 110, 45, 45), ShotUnLockedIcon2))
					{	
						PlayerPrefs.SetInt("SavedAmmoType", 1);
						LevelCarrier lc = (LevelCarrier)UnlockedLevelObject.gameObject.GetComponent(typeof(LevelCarrier));
						lc.AmmoToUse = 1;
						selectedAmmo = 1;
					}
					if(GUI.Button(new Rect(Screen.width/2 + 206, Screen.height/2 + 110, 45, 45), ShotUnLockedIcon3))
					{	
						PlayerPrefs.SetInt("SavedAmmoType", 2);
						LevelCarrier lc = (LevelCarrier)UnlockedLevelObject.gameObject.GetComponent(typeof(LevelCarrier));
						lc.AmmoToUse = 2;
						selectedAmmo = 2;
					}
				}
				
				// The highlight is drawn after the buttons so it sits over the selected slot; a
				// selectedAmmo outside 0 to 2 draws no highlight.
				if (selectedAmmo == 0){GUI.DrawTexture(new Rect(Screen.width/2 + 76, Screen.height/2 + 110, 45, 45), buttonHighlight, ScaleMode.ScaleToFit, true, 0);}
				if (selectedAmmo == 1){GUI.DrawTexture(new Rect(Screen.width/2 + 141, Screen.height/2 + 110, 45, 45), buttonHighlight, ScaleMode.ScaleToFit, true, 0);}
				if (selectedAmmo == 2){GUI.DrawTexture(new Rect(Screen.width/2 + 206, Screen.height/2 + 110, 45, 45), buttonHighlight, ScaleMode.ScaleToFit, true, 0);}

			// Base of the page indicator; the side tabs drawn with each page icon show which
			// directions have another page.
			GUI.DrawTexture(new Rect(Screen.width/2- 150 , Screen.height - 100, 300, 100), Page_00_Icon, ScaleMode.ScaleToFit, true, 0);
			//set icons here
			if (SlideState == 0){
				GUI.DrawTexture(new Rect(Screen.width/2- 150 , Screen.height - 100, 300, 100), Page_01_Icon, ScaleMode.ScaleToFit, true, 0);
				GUI.DrawTexture(new Rect(Screen.width - 100, Screen.height/2 - 150, 100, 300), LevelsTabRight, ScaleMode.ScaleToFit, true, 0);
			}
			if (SlideState == 1){
				GUI.DrawTexture(new Rect(Screen.width/2 -150 , Screen.height - 100, 300, 100), Page_02_Icon, ScaleMode.ScaleToFit, true, 0);
				GUI.DrawTexture(new Rect(0, Screen.height/2 - 150, 100, 300), InstructionsTabLeft, ScaleMode.ScaleToFit, true, 0);
				GUI.DrawTexture(new Rect(Screen.width - 100, Screen.height/2 - 150, 100, 300), LevelsTabRight, ScaleMode.ScaleToFit, true, 0);
			}
			if (SlideState == 2){
				GUI.DrawTexture(new Rect(Screen.width/2 - 150 , Screen.height - 100, 300, 100), Page_03_Icon, ScaleMode.ScaleToFit, true, 0);
				GUI.DrawTexture(new Rect(0, Screen.height/2 - 150, 100, 300), LevelsTabLeft, ScaleMode.ScaleToFit, true, 0);
				GUI.DrawTexture(new Rect(Screen.width - 100, Screen.height/2 - 150, 100, 300), LevelsTabRight, ScaleMode.ScaleToFit, true, 0);
			}
			if (SlideState == 3){
				GUI.DrawTexture(new Rect(Screen.width/2 - 150, Screen.height - 100, 300, 100), Page_04_Icon, ScaleMode.ScaleToFit, true, 0);
				GUI.DrawTexture(new Rect(0, Screen.height/2 - 150, 100, 300), LevelsTabLeft, ScaleMode.ScaleToFit, true, 0);
			}
		
		GUI.skin = GUISkinForLvlSelect;		
		
		// Instructions page, one screen width left of the first level page. With a width of 1280
		// and hSliderValue 440 it sits at x = -890, off screen; after a right swipe to 1720 it
		// sits at 390, where page 1 was.
		GUILayout.BeginArea(new Rect (hSliderValue - Screen.width - 50, Screen.height/2 - 100, 500, 200));
		GUILayout.BeginHorizontal();
		
					if (selectedGameVersion == "AR"){
						if (GUILayout.Button (LoadingGraphic_AR)){
							// Opens an external page in the system browser; the graphic on the
							// button depends on the mode.
							Application.OpenURL("http://www.studio.example/swivelgun/mobile.html#instructions");
						}
					}
					if (selectedGameVersion == "nonAR"){
						if (GUILayout.Button (LoadingGraphic_nonAR)){
							Application.OpenURL("http://www.studio.example/swivelgun/mobile.html#instructions");
						}
					}
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
		// Levels 1 to 5 form the top row, 84 pixels above the vertical centre, and levels 6 to 10
		// use the same x in the row below. GUILayout places each row's buttons left to right
		// inside a 500-pixel-wide area.
		GUILayout.BeginArea(new Rect (hSliderValue - 50, Screen.height/2 - 84, 500, 84));
		GUILayout.BeginHorizontal();
		// Level 1 is open for any UnlockedLevelNumber of 0 or more, while each later level N needs
		// at least N.
		if (UnlockedLevelNumber >= 0){
			if (LevelScore01 == 3) {
			// Picking a level stores its number, hands level and mode over through SetLevelToPlay,
			// and loads the loader scene. Every level button in the grid follows these three steps
			// with its own number.
			if(GUILayout.Button(UnLockedIcon3)){
				LevelToPlay = 1;
				SetLevelToPlay();
				Application.LoadLevel("Level_Loader_01");
			}
		}
		if (LevelScore01 == 2) {
			if(GUILayout.Button(UnLockedIcon2)){
				LevelToPlay = 1;
				SetLevelToPlay();
				Application.LoadLevel("Level_Loader_01");
			}
		}
		if (LevelScore01 == 1) {
			if(GUILayout.Button(UnLockedIcon1)){
				LevelToPlay = 1;
				SetLevelToPlay();
				Application.LoadLevel("Level_Loader_01");
			}
		}
		if (LevelScore01 == 0) {
			if(GUILayout.Button(UnLockedIcon)){
				LevelToPlay = 1;
				SetLevelToPlay();
				Application.LoadLevel("Level_Loader_01");
			}
		}
		}else{
			// A locked slot still takes a layout place, so the later buttons in the row keep their
			// positions.
			GUILayout.Button(LockedIcon);
		}
		
		#region SECOND LEVEL
		// The four score checks are separate ifs, but only one can match a given score, so each
		// open level draws at most one button.
		if (UnlockedLevelNumber >= 2){
			if (LevelScore02 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 2;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore02 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 2;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore02 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 2;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore02 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 2;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region THIRD LEVEL
		if (UnlockedLevelNumber >= 3){
			if (LevelScore03 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 3;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore03 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 3;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore03 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 3;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore03 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 3;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region FOURTH LEVEL
		if (UnlockedLevelNumber >= 4){
			if (LevelScore04 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 4;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore04 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 4;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore04 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 4;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore04 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 4;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region FIFTH LEVEL
		if (UnlockedLevelNumber >= 5){
			if (LevelScore05 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 5;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore05 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 5;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore05 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 5;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore05 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 5;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
		// Second row of page 1, at the same x as the first row and placed at the vertical centre.
		GUILayout.BeginArea(new Rect (hSliderValue - 50, Screen.height/2 , 500, 84));
		GUILayout.BeginHorizontal();
		///START OF LEVEL ICONS 6-10
		#region SIXTH LEVEL
		if (UnlockedLevelNumber >= 6){
			if (LevelScore06 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 6;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore06 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 6;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore06 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 6;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore06 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 6;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region SEVENTH LEVEL
		if (UnlockedLevelNumber >= 7){
			if (LevelScore07 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 7;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore07 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 7;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore07 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 7;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore07 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 7;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region EIGHTH LEVEL
		if (UnlockedLevelNumber >= 8){
			if (LevelScore08 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 8;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore08 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 8;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore08 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 8;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore08 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 8;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region NINTH LEVEL
		if (UnlockedLevelNumber >= 9){
			if (LevelScore09 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 9;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore09 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 9;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore09 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 9;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore09 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 9;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region TENTH LEVEL
		if (UnlockedLevelNumber >= 10){
			if (LevelScore010 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 10;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore010 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 10;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore010 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 10;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore010 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 10;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
		
		// Page 2, one width right of page 1. With a width of 1280 it starts at x = 440 + 1280 - 50
		// = 1670, off screen, and after one left swipe (hSliderValue -840) it lands at 390, where
		// page 1 started.
		GUILayout.BeginArea(new Rect (hSliderValue + Screen.width - 50, Screen.height/2 - 84, 500, 84));
		GUILayout.BeginHorizontal();
		///START OF LEVEL ICONS 11-15
		#region ELLEVENTH LEVEL
		if (UnlockedLevelNumber >= 11){
			if (LevelScore011 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 11;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore011 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 11;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore011 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 11;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore011 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 11;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region TWELFTH LEVEL
		if (UnlockedLevelNumber >= 12){
			if (LevelScore012 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 12;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore012 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 12;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore012 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 12;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore012 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 12;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region THIRTEENTH LEVEL
		if (UnlockedLevelNumber >= 13){
			if (LevelScore013 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 13;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore013 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 13;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore013 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 13;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore013 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 13;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region FOURTEENTH LEVEL
		if (UnlockedLevelNumber >= 14){
			if (LevelScore014 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 14;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore014 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 14;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore014 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 14;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore014 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 14;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region FIFTEENTH LEVEL
		if (UnlockedLevelNumber >= 15){
			if (LevelScore015 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 15;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore015 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 15;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore015 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 15;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore015 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 15;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
		// Second row of page 2, directly below levels 11 to 15.
		GUILayout.BeginArea(new Rect (hSliderValue + Screen.width - 50, Screen.height/2, 500, 84));
		GUILayout.BeginHorizontal();
		///START OF LEVEL ICONS 16-20
		#region SIXTEENTH LEVEL
		if (UnlockedLevelNumber >= 16){
			if (LevelScore016 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 16;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore016 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 16;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore016 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 16;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore016 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 16;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region SEVENTEENTH LEVEL
		if (UnlockedLevelNumber >= 17){
			if (LevelScore017 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 17;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore017 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 17;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore017 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 17;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore017 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 17;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region EIGHTEENTH LEVEL
		if (UnlockedLevelNumber >= 18){
			if (LevelScore018 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 18;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore018 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 18;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore018 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 18;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore018 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 18;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region NINETEENTH LEVEL
		if (UnlockedLevelNumber >= 19){
			if (LevelScore019 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 19;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore019 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 19;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore019 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 19;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore019 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 19;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region TWENTIETH LEVEL
		if (UnlockedLevelNumber >= 20){
			if (LevelScore020 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 20;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore020 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 20;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore020 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 20;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore020 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 20;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
		// Page 3, two widths right of page 1. After two left swipes with a width of 1280,
		// hSliderValue is -2120, so the page sits at -2120 + 2560 - 50 = 390.
		GUILayout.BeginArea(new Rect (hSliderValue + Screen.width + Screen.width - 50, Screen.height/2 - 84, 500, 84));
		GUILayout.BeginHorizontal();
		///START OF LEVEL ICONS 21-25
		#region TWENTYFIRST LEVEL
		if (UnlockedLevelNumber >= 21){
			if (LevelScore021 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 21;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore021 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 21;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore021 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 21;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore021 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 21;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region TWENTYSECOND LEVEL
		if (UnlockedLevelNumber >= 22){
			if (LevelScore022 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 22;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore022 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 22;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore022 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 22;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore022 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 22;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region TWENTYTHIRD LEVEL
		if (UnlockedLevelNumber >= 23){
			if (LevelScore023 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 23;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore023 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 23;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore023 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 23;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore023 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 23;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region TWENTYFOURTH LEVEL
		if (UnlockedLevelNumber >= 24){
			if (LevelScore024 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 24;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore024 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 24;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore024 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 24;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore024 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 24;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region TWENTYFIFTH LEVEL
		if (UnlockedLevelNumber >= 25){
			if (LevelScore025 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 25;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore025 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 25;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore025 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 25;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore025 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 25;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		
		GUILayout.BeginArea(new Rect (hSliderValue + Screen.width + Screen.width - 50, Screen.height/2, 500, 84));
		GUILayout.BeginHorizontal();
		///START OF LEVEL ICONS 26-30
		#region TWENTYSIXTH LEVEL
		if (UnlockedLevelNumber >= 26){
			if (LevelScore026 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 26;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore026 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 26;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore026 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 26;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore026 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 26;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region TWENTYSEVENTH LEVEL
		if (UnlockedLevelNumber >= 27){
			if (LevelScore027 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 27;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore027 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 27;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore027 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 27;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore027 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 27;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region TWENTYEIGHTH LEVEL
		if (UnlockedLevelNumber >= 28){
			if (LevelScore028 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 28;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore028 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 28;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore028 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 28;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore028 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 28;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region TWENTYNINETH LEVEL
		if (UnlockedLevelNumber >= 29){
			if (LevelScore029 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 29;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore029 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 29;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore029 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 29;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore029 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 29;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		#endregion
		
		#region THIRTIETH LEVEL
		if (UnlockedLevelNumber >= 30){
			if (LevelScore030 == 3) {
				if(GUILayout.Button(UnLockedIcon3)){
					LevelToPlay = 30;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore030 == 2) {
				if(GUILayout.Button(UnLockedIcon2)){
					LevelToPlay = 30;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore030 == 1) {
				if(GUILayout.Button(UnLockedIcon1)){
					LevelToPlay = 30;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
			if (LevelScore030 == 0) {
				if(GUILayout.Button(UnLockedIcon)){
					LevelToPlay = 30;
					SetLevelToPlay();
					Application.LoadLevel("Level_Loader_01");
				}
			}
		}else{
			GUILayout.Button(LockedIcon);
		}
		
		// Closes page 3's second row. GUILayout requires each BeginArea and BeginHorizontal in
		// this method to be paired with an end call in the same GUI pass.
		GUILayout.EndHorizontal();
		GUILayout.EndArea();
		#endregion
		}
	}

	/// <summary>
	/// Saves the tilt preset under PlayerSwaggerAngle and logs it; nothing in this script reads
	/// that key back.
	/// </summary>
	public virtual void  SetSwagger (){
		PlayerPrefs.SetFloat("PlayerSwaggerAngle", SwaggerAngle);
		print("SWAGGER SET AT: "+SwaggerAngle);
	}

	/// <summary>
	/// Reads the ammo tier and the three notice flags from PlayerPrefs. Keys that were never
	/// written read as 0, which means tier 0 with no notices shown.
	/// </summary>
	public virtual void  GetShotTypeUnlocks (){
		CurrentShotUnlock = PlayerPrefs.GetInt("ShotTypeUnlocks");
		ShotUnlockShown1 = PlayerPrefs.GetInt("UnlockShown1");
		ShotUnlockShown2 = PlayerPrefs.GetInt("UnlockShown2");
		ShotUnlockShown3 = PlayerPrefs.GetInt("UnlockShown3");
	}
	
	/// <summary>
	/// Restores the last ammo choice into both the highlight and LevelCarrier.AmmoToUse. The saved
	/// value is used as read, without comparing it to CurrentShotUnlock.
	/// </summary>
	public virtual void  GetSavedAmmoType (){
		SavedAmmoType = PlayerPrefs.GetInt("SavedAmmoType");
		
			selectedAmmo = SavedAmmoType;
		
		LevelCarrier lc = (LevelCarrier)UnlockedLevelObject.gameObject.GetComponent(typeof(LevelCarrier));
		lc.AmmoToUse = selectedAmmo;
	}

	/// <summary>
	/// Loads the 30 per-level scores. Each key is "LevelScore0" plus the level number, so level 1
	/// is LevelScore01 and level 10 is LevelScore010; Cheat_LevelScores writes keys in the same
	/// form.
	/// </summary>
	public virtual void GetLevelScores () {
		LevelScore01 = PlayerPrefs.GetInt("LevelScore01");
		LevelScore02 = PlayerPrefs.GetInt("LevelScore02");
		LevelScore03 = PlayerPrefs.GetInt("LevelScore03");
		LevelScore04 = PlayerPrefs.GetInt("LevelScore04");
		LevelScore05 = PlayerPrefs.GetInt("LevelScore05");
		LevelScore06 = PlayerPrefs.GetInt("LevelScore06");
		LevelScore07 = PlayerPrefs.GetInt("LevelScore07");
		LevelScore08 = PlayerPrefs.GetInt("LevelScore08");
		LevelScore09 = PlayerPrefs.GetInt("LevelScore09");
		LevelScore010 = PlayerPrefs.GetInt("LevelScore010");
		LevelScore011 = PlayerPrefs.GetInt("LevelScore011");
		LevelScore012 = PlayerPrefs.GetInt("LevelScore012");
		LevelScore013 = PlayerPrefs.GetInt("LevelScore013");
		LevelScore014 = PlayerPrefs.GetInt("LevelScore014");
		LevelScore015 = PlayerPrefs.GetInt("LevelScore015");
		LevelScore016 = PlayerPrefs.GetInt("LevelScore016");
		LevelScore017 = PlayerPrefs.GetInt("LevelScore017");
		LevelScore018 = PlayerPrefs.GetInt("LevelScore018");
		LevelScore019 = PlayerPrefs.GetInt("LevelScore019");
		LevelScore020 = PlayerPrefs.GetInt("LevelScore020");
		LevelScore021 = PlayerPrefs.GetInt("LevelScore021");
		LevelScore022 = PlayerPrefs.GetInt("LevelScore022");
		LevelScore023 = PlayerPrefs.GetInt("LevelScore023");
		LevelScore024 = PlayerPrefs.GetInt("LevelScore024");
		LevelScore025 = PlayerPrefs.GetInt("LevelScore025");
		LevelScore026 = PlayerPrefs.GetInt("LevelScore026");
		LevelScore027 = PlayerPrefs.GetInt("LevelScore027");
		LevelScore028 = PlayerPrefs.GetInt("LevelScore028");
		LevelScore029 = PlayerPrefs.GetInt("LevelScore029");
		LevelScore030 = PlayerPrefs.GetInt("LevelScore030");
		print(">>LEVELSCORES LOADED...");
	}

	/// <summary>
	/// Raises the stored ammo tier when every level meets the next threshold: from 0 to 1 when all
	/// 30 scores are above 0, and from 1 to 2 when all are above 1. Both checks read the
	/// CurrentShotUnlock field, which this method leaves unchanged, so one call raises the tier by
	/// at most one step even when all scores are 3. The next step is taken on a later Start.
	/// </summary>
	public virtual void  CheckForCannonUnlocks (){
		if (
		CurrentShotUnlock == 0 &&
		LevelScore01 > 0 &&
		LevelScore02 > 0 &&
		LevelScore03 > 0 &&
		LevelScore04 > 0 &&
		LevelScore05 > 0 &&
		LevelScore06 > 0 &&
		LevelScore07 > 0 &&
		LevelScore08 > 0 &&
		LevelScore09 > 0 &&
		LevelScore010 > 0 &&
		LevelScore011 > 0 &&
		LevelScore012 > 0 &&
		LevelScore013 > 0 &&
		LevelScore014 > 0 &&
		LevelScore015 > 0 &&
		LevelScore016 > 0 &&
		LevelScore017 > 0 &&
		LevelScore018 > 0 &&
		LevelScore019 > 0 &&
		LevelScore020 > 0 &&
		LevelScore021 > 0 &&
		LevelScore022 > 0 &&
		LevelScore023 > 0 &&
		LevelScore024 > 0 &&
		LevelScore025 > 0 &&
		LevelScore026 > 0 &&
		LevelScore027 > 0 &&
		LevelScore028 > 0 &&
		LevelScore029 > 0 &&
		LevelScore030 > 0
		)
		{
		// Only PlayerPrefs changes here. The unlock notice in OnGUI appears on the next scene
		// load, when GetShotTypeUnlocks reads the new value.
		PlayerPrefs.SetInt("ShotTypeUnlocks", 1);
		print("UNLOCKS SET TO: " + PlayerPrefs.GetInt("ShotTypeUnlocks"));
		}
		if (CurrentShotUnlock == 1 && 
		LevelScore01 > 1 &&
		LevelScore02 > 1 &&
		LevelScore03 > 1 &&
		LevelScore04 > 1 &&
		LevelScore05 > 1 &&
		LevelScore06 > 1 &&
		LevelScore07 > 1 &&
		LevelScore08 > 1 &&
		LevelScore09 > 1 &&
		LevelScore010 > 1 &&
		LevelScore011 > 1 &&
		LevelScore012 > 1 &&
		LevelScore013 > 1 &&
		LevelScore014 > 1 &&
		LevelScore015 > 1 &&
		LevelScore016 > 1 &&
		LevelScore017 > 1 &&
		LevelScore018 > 1 &&
		LevelScore019 > 1 &&
		LevelScore020 > 1 &&
		LevelScore021 > 1 &&
		LevelScore022 > 1 &&
		LevelScore023 > 1 &&
		LevelScore024 > 1 &&
		LevelScore025 > 1 &&
		LevelScore026 > 1 &&
		LevelScore027 > 1 &&
		LevelScore028 > 1 &&
		LevelScore029 > 1 &&
		LevelScore030 > 1
		){
		PlayerPrefs.SetInt("ShotTypeUnlocks", 2);
		print("UNLOCKS SET TO: " + PlayerPrefs.GetInt("ShotTypeUnlocks"));
		}
	print ("LEVELS HAVE BEEN CHECKED");
	}
	////////////////CHEAT CODES/////////////////
	/// SCORE!						///
	public virtual void  Cheat_LevelScores (){
		// Writes cheat_LevelScoreNumber to PlayerPrefs for indexes 0 to 30 and then sets the tier.
		// The loaded LevelScore fields and CurrentShotUnlock are not refreshed, so the grid shows
		// the new scores only after the next Start.
		for (var levelIndex = 0; levelIndex <= 30; levelIndex += 1){
		// This builds keys in the same form as GetLevelScores: "LevelScore0" followed by the
		// number, so level 12 uses "LevelScore012". The ammo tier is set to the same number as the
		// scores, up to the top tier of 2.
		PlayerPrefs.SetInt("LevelScore0" + levelIndex, cheat_LevelScoreNumber);
		}
		// A value of 3 gives scores of 3 and tier 2, and a value of 1 gives tier 1; a negative
		// value is stored as the tier unchanged.
		PlayerPrefs.SetInt("ShotTypeUnlocks", cheat_LevelScoreNumber > 2 ? 2 : cheat_LevelScoreNumber);
		print(">>CHEAT LEVEL SCORES HAS BEEN USED, LEVEL: "+cheat_LevelScoreNumber);
	}
	/// <summary>
	/// Only logs a message; it changes no saved or loaded state.
	/// </summary>
	public virtual void  Cheat_LevelUnlocks (){
		print(">>CHEAT ALL LEVELS UNLOCKS");
	}
}
