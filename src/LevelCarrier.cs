/*
 * Carries the chosen level, ammo and version between scenes, and on Awake copies the saved
 * unlocked-level count from PlayerPrefs.
 */
using UnityEngine;

public class LevelCarrier : MonoBehaviour {

	public static int UnlockedLevel;
	public int CurrentUnlockedLevels;
	
	public int LevelToPlay;
	public string GameVersion;
	public int AmmoToUse;
	
	void Awake(){
		DontDestroyOnLoad(gameObject);
		getUnlockedLevel();
	}
	
	void getUnlockedLevel(){
		// Gives 0 if the key was never saved.
		CurrentUnlockedLevels = PlayerPrefs.GetInt ("UnlockedLevel");
	}
}
