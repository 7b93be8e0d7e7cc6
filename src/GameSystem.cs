/*
 * Runs one level session of a cannon shooting game: at start it reads the level to play, the ammo
 * type and unlock progress from a "LevelCarrier" object, then spawns that level's prefab. It draws
 * the HUD and the pause and retry menus with Unity's immediate-mode GUI, and saves per-level
 * scores and the highest unlocked level in PlayerPrefs. The GameState string switches between
 * "Playing" and "Paused", and OnGUI draws one set of controls for each state. ShotNumber and the
 * barrel counters are public; CheckBarrelsHit compares them but is not called from this class, so
 * it must be triggered from outside after each hit.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class GameSystem : MonoBehaviour
{
	public Texture2D crossHair;

	public GUISkin pyrateSkin;

	public GUISkin borderless;

	public Texture2D GUI_Ball;

	public Texture2D LevelBg;

	public Texture2D pauseBg;

	public Texture2D GUI_Ball_Ball;

	public Texture2D GUI_Ball_Grape;

	public Texture2D GUI_Ball_Fire;

	public int CurrentShotUnlock;

	/// <summary>
	/// Shots left in the current level; it is reset to 3 on every level load, and the HUD draws one
	/// ammo icon per remaining shot.
	/// </summary>
	public int ShotNumber = 3;

	public GameObject LevelSpawn;

	/// <summary>
	/// Level prefabs indexed by LevelNumber 1 to 30 inside LoadNewLevel; a LevelNumber with no
	/// matching branch spawns nothing.
	/// </summary>
	public GameObject LevelSet01;

	public GameObject LevelSet02;

	public GameObject LevelSet03;

	public GameObject LevelSet04;

	public GameObject LevelSet05;

	public GameObject LevelSet06;

	public GameObject LevelSet07;

	public GameObject LevelSet08;

	public GameObject LevelSet09;

	public GameObject LevelSet10;

	public GameObject LevelSet11;

	public GameObject LevelSet12;

	public GameObject LevelSet13;

	public GameObject LevelSet14;

	public GameObject LevelSet15;

	public GameObject LevelSet16;

	public GameObject LevelSet17;

	public GameObject LevelSet18;

	public GameObject LevelSet19;

	public GameObject LevelSet20;

	public GameObject LevelSet21;

	public GameObject LevelSet22;

	public GameObject LevelSet23;

	public GameObject LevelSet24;

	public GameObject LevelSet25;

	public GameObject LevelSet26;

	public GameObject LevelSet27;

	public GameObject LevelSet28;

	public GameObject LevelSet29;

	public GameObject LevelSet30;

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

	public Transform ImageTarget;

	public GameObject LevelCarrierObject;

	public GameObject LauncherObject;

	/// <summary>
	/// TotalNumBarrels and TotalNumBarrelsHit are only read here; CheckBarrelsHit treats the level
	/// as cleared once hits reach the total.
	/// </summary>
	public int TotalNumBarrels;

	public int TotalNumBarrelsHit;

	public int LevelNumber;

	public int CurrentUnlockedLevels;

	public int CurrentLevelScore;

	public bool hasGameEnded;

	public bool isLoading;

	public GameObject DockObject;

	/// <summary>
	/// Only "Playing" and "Paused" are tested; any other value makes OnGUI draw nothing.
	/// </summary>
	public string GameState;

	public Texture Blackout;

	public virtual void Start()
	{
		GameState = "Playing";
		// LevelCarrierObject must be found before the three calls below, because each of them
		// reads a LevelCarrier component from it.
		LevelCarrierObject = GameObject.Find("LevelCarrier");
		LauncherObject = GameObject.Find("CannonLauncher");
		getUnlockedLevel();
		GetShotTypeUnlocks();
		ShotNumber = 3;
		// LevelNumber has to be read before LoadNewLevel starts, since the coroutine picks the
		// prefab from it.
		GetLevelNumber();
		StartCoroutine(LoadNewLevel());
		hasGameEnded = false;
	}

	public virtual void Update()
	{
		if (Input.GetKeyDown("escape") || Input.GetKeyDown(KeyCode.Menu))
		{
			// A second Escape or Menu press while paused quits the application instead of
			// resuming; only the Resume button returns to play.
			if (GameState == "Playing")
			{
				GameState = "Paused";
			}
			else
			{
				Application.Quit();
				print("App Was quitted during game");
			}
		}
	}

	public virtual void OnGUI()
	{
		if (GameState == "Paused")
		{
			GUI.skin = pyrateSkin;
			// isFiring is set to true on every paused frame; UnPauseFireUnlock sets it back to
			// false one second after Resume is pressed.
			FPS_CannonLauncher launcher = (FPS_CannonLauncher)LauncherObject.gameObject.GetComponent(typeof(FPS_CannonLauncher));
			launcher.isFiring = true;
			GUI.DrawTexture(new Rect(0f, 0f, Screen.width, Screen.height), Blackout);
			// Each button is 300 wide at Screen.width/2 - 150, so it is centred; on an 800x480
			// screen the three buttons start at x 250 and y 160, 240 and 320.
			if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 - 80, 300f, 50f), "Quit?"))
			{
				Application.Quit();
			}
			if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2, 300f, 50f), "Main Menu"))
			{
				// The carrier object is destroyed before the MainMenu scene is loaded.
				UnityEngine.Object.Destroy(LevelCarrierObject);
				Application.LoadLevel("MainMenu");
			}
			if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2 + 80, 300f, 50f), "Resume"))
			{
				GameState = "Playing";
				StartCoroutine(UnPauseFireUnlock());
			}
		}
		if (GameState == "Playing")
		{
			GUI.skin = borderless;
			// The 64-pixel pause button is centred at the top edge, because its x is
			// Screen.width/2 - 32.
			if (GUI.Button(new Rect(Screen.width / 2 - 32, 0f, 64f, 64f), pauseBg))
			{
				GameState = "Paused";
			}
			GUI.skin = pyrateSkin;
			GUI.DrawTexture(new Rect(Screen.width - 160, 0f, 160f, 64f), LevelBg);
			GUI.Box(new Rect(Screen.width - 190, 14f, 150f, 100f), "Level: " + LevelNumber);
			if (hasGameEnded)
			{
				// Retry writes the current LevelNumber back to the carrier's LevelToPlay,
				// re-enables firing and reloads the same level; hasGameEnded is cleared so the
				// retry menu disappears.
				if (GUI.Button(new Rect(Screen.width / 2 - 165, Screen.height / 2 - 80, 350f, 50f), "Avast! Out of Ammo. Try Again?"))
				{
					LevelCarrier levelCarrier = (LevelCarrier)LevelCarrierObject.gameObject.GetComponent(typeof(LevelCarrier));
					levelCarrier.LevelToPlay = LevelNumber;
					FPS_CannonLauncher launcher = (FPS_CannonLauncher)LauncherObject.gameObject.GetComponent(typeof(FPS_CannonLauncher));
					launcher.isFiring = false;
					StartCoroutine(LoadNewLevel());
					hasGameEnded = false;
				}
				if (GUI.Button(new Rect(Screen.width / 2 - 150, Screen.height / 2, 300f, 50f), "Main Menu"))
				{
					UnityEngine.Object.Destroy(LevelCarrierObject);
					Application.LoadLevel("MainMenu");
				}
			}
			else
			{
				GUI.Box(new Rect(Screen.width / 2 - 25, Screen.height / 2 - 25, 50f, 50f), crossHair);
				// The icons go from left to right in 64-pixel steps, so with 2 shots left two
				// icons are drawn at x 0 and x 64.
				if (ShotNumber == 3)
				{
					GUI.Box(new Rect(0f, 0f, 64f, 64f), GUI_Ball);
					GUI.Box(new Rect(64f, 0f, 64f, 64f), GUI_Ball);
					GUI.Box(new Rect(128f, 0f, 64f, 64f), GUI_Ball);
				}
				if (ShotNumber == 2)
				{
					GUI.Box(new Rect(0f, 0f, 64f, 64f), GUI_Ball);
					GUI.Box(new Rect(64f, 0f, 64f, 64f), GUI_Ball);
				}
				if (ShotNumber == 1)
				{
					GUI.Box(new Rect(0f, 0f, 64f, 64f), GUI_Ball);
				}
				if (ShotNumber == 0)
				{
					// OnGUI can run several times per frame, and every call while the count is
					// zero starts another delay coroutine. Each coroutine only sets hasGameEnded,
					// so the extra ones lead to the same end state.
					StartCoroutine(CheckFinalShotDelay());
				}
			}
		}
	}

	public virtual IEnumerator LoadNewLevel()
	{
		// ShotNumber is reset here before the one-second wait and again in each level branch
		// below.
		isLoading = true;
		ShotNumber = 3;
		// All objects tagged Barrel, CannonBall and Level from the previous attempt are destroyed
		// so the new prefab starts on an empty scene.
		GameObject[] barrels = GameObject.FindGameObjectsWithTag("Barrel");
		foreach (GameObject barrel in barrels)
		{
			UnityEngine.Object.Destroy(barrel);
		}
		GameObject[] cannonballs = GameObject.FindGameObjectsWithTag("CannonBall");
		foreach (GameObject cannonball in cannonballs)
		{
			UnityEngine.Object.Destroy(cannonball);
		}
		GameObject[] levels = GameObject.FindGameObjectsWithTag("Level");
		foreach (GameObject level in levels)
		{
			UnityEngine.Object.Destroy(level);
		}
		// Destroy takes effect later in the frame; the one-second wait lets the old objects go
		// before the new level appears.
		yield return new WaitForSeconds(1f);
		if (LevelNumber == 1)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet01, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
			// Only levels 1, 5, 10, 11, 15, 20, 25, 30 and 31 call SetUnlockedLevel, so the stored
			// unlock progress moves only when one of these levels is loaded.
			SetUnlockedLevel();
		}
		if (LevelNumber == 2)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet02, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 3)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet03, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 4)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet04, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 5)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet05, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
			SetUnlockedLevel();
		}
		if (LevelNumber == 6)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet06, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 7)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet07, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 8)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet08, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 9)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet09, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 10)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet10, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
			SetUnlockedLevel();
		}
		if (LevelNumber == 11)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet11, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
			SetUnlockedLevel();
		}
		if (LevelNumber == 12)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet12, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 13)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet13, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 14)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet14, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 15)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet15, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
			SetUnlockedLevel();
		}
		if (LevelNumber == 16)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet16, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 17)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet17, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 18)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet18, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 19)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet19, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 20)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet20, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
			SetUnlockedLevel();
		}
		if (LevelNumber == 21)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet21, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 22)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet22, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 23)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet23, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 24)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet24, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 25)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet25, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
			SetUnlockedLevel();
		}
		if (LevelNumber == 26)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet26, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 27)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet27, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 28)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet28, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 29)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet29, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
		}
		if (LevelNumber == 30)
		{
			ShotNumber = 3;
			UnityEngine.Object.Instantiate(LevelSet30, LevelSpawn.transform.position, LevelSpawn.transform.rotation);
			SetUnlockedLevel();
		}
		// Level 31 follows a cleared level 30: it saves the unlock, destroys the carrier and loads
		// the win scene instead of a prefab.
		if (LevelNumber == 31)
		{
			ShotNumber = 3;
			SetUnlockedLevel();
			UnityEngine.Object.Destroy(LevelCarrierObject);
			Application.LoadLevel("Win_30_Screen");
		}
	}

	public virtual void CheckBarrelsHit()
	{
		// The score comes from shots left when the last barrel falls: 2 left gives 3, 1 left gives
		// 2, 0 left gives 1. With ShotNumber 3 or any other value no branch runs and the level
		// does not advance.
		if (TotalNumBarrelsHit >= TotalNumBarrels)
		{
			if (ShotNumber == 2)
			{
				CurrentLevelScore = 3;
				SetLevelScore();
				// LevelNumber is raised before LoadNewLevel so the coroutine spawns the next
				// prefab; clearing level 30 leads to the level 31 win branch.
				LevelNumber++;
				StartCoroutine(LoadNewLevel());
			}
			if (ShotNumber == 1)
			{
				CurrentLevelScore = 2;
				SetLevelScore();
				LevelNumber++;
				StartCoroutine(LoadNewLevel());
			}
			if (ShotNumber == 0)
			{
				CurrentLevelScore = 1;
				SetLevelScore();
				LevelNumber++;
				StartCoroutine(LoadNewLevel());
			}
		}
	}

	public virtual void getUnlockedLevel()
	{
		LevelCarrier levelCarrier = (LevelCarrier)LevelCarrierObject.gameObject.GetComponent(typeof(LevelCarrier));
		// This value is overwritten from PlayerPrefs whenever SetUnlockedLevel runs.
		CurrentUnlockedLevels = levelCarrier.CurrentUnlockedLevels;
	}

	public virtual void SetLevelScore()
	{
		// The key is "LevelScore0" plus the number, so level 3 gives "LevelScore03" and level 12
		// gives "LevelScore012". A missing key reads as 0, so any first score is saved.
		int storedScore = PlayerPrefs.GetInt("LevelScore0" + LevelNumber);
		// Ties are written again. A lower score leaves the stored one in place, so each key only
		// holds the best result.
		if (CurrentLevelScore >= storedScore)
		{
			PlayerPrefs.SetInt("LevelScore0" + LevelNumber, CurrentLevelScore);
			print("LevelScore0" + LevelNumber + ": " + CurrentLevelScore);
		}
		else
		{
			print("New Score is LOWER, keeping old score");
		}
	}

	public virtual void SetUnlockedLevel()
	{
		// Progress is raised only when LevelNumber is higher than the stored value. For example,
		// with 4 stored and level 5 loading, "UnlockedLevel" becomes 5 and "LevelScore05" is set
		// to 0.
		CurrentUnlockedLevels = PlayerPrefs.GetInt("UnlockedLevel");
		if (CurrentUnlockedLevels < LevelNumber)
		{
			PlayerPrefs.SetInt("UnlockedLevel", LevelNumber);
			// The score is reset only when the level becomes newly unlocked, so replaying an
			// unlocked level keeps its best score.
			PlayerPrefs.SetInt("LevelScore0" + LevelNumber, 0);
		}
	}

	public virtual void GetLevelNumber()
	{
		LevelCarrier levelCarrier = (LevelCarrier)LevelCarrierObject.gameObject.GetComponent(typeof(LevelCarrier));
		LevelNumber = levelCarrier.LevelToPlay;
	}

	public virtual void GetShotTypeUnlocks()
	{
		LevelCarrier levelCarrier = (LevelCarrier)LevelCarrierObject.gameObject.GetComponent(typeof(LevelCarrier));
		// AmmoToUse 0, 1 and 2 pick the plain, grape and fire icons; any other value keeps the
		// GUI_Ball texture assigned in the inspector.
		CurrentShotUnlock = levelCarrier.AmmoToUse;
		if (CurrentShotUnlock == 0)
		{
			GUI_Ball = GUI_Ball_Ball;
		}
		if (CurrentShotUnlock == 1)
		{
			GUI_Ball = GUI_Ball_Grape;
		}
		if (CurrentShotUnlock == 2)
		{
			GUI_Ball = GUI_Ball_Fire;
		}
	}

	public virtual IEnumerator CheckFinalShotDelay()
	{
		yield return new WaitForSeconds(3f);
		// The count is checked again after three seconds. If the last shot cleared the level,
		// LoadNewLevel has reset ShotNumber to 3 and the retry menu stays hidden.
		if (ShotNumber == 0)
		{
			hasGameEnded = true;
		}
	}

	public virtual IEnumerator UnPauseFireUnlock()
	{
		// Firing is re-enabled one second after Resume is pressed.
		yield return new WaitForSeconds(1f);
		FPS_CannonLauncher launcher = (FPS_CannonLauncher)LauncherObject.gameObject.GetComponent(typeof(FPS_CannonLauncher));
		launcher.isFiring = false;
	}
}
