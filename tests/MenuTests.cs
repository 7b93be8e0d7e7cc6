/*
 * Plays command scripts through Program.Run and checks what comes back: the printed lines, the
 * look dumps of the last frame's drawing, PlayerPrefs and fields of scripts found by name. Prefs
 * set before Play are written to the case's own file. Run starts a new world, which drops the
 * cached values, so each Play reads them again from that file. A Play can therefore follow another
 * and see its saved state, while the scene objects from the last Play stay reachable until the
 * next world.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void MainMenuOpensLevelSelectAndPrintsSwipes()
	{
		// LevelSelect's tap at 640,675 lands inside the 490,650 300x50 Play button (x 490 to 790,
		// y 650 to 700). The load is built at the end of the tap's second frame. The wait of 0.02
		// s rounds to one frame, so the new scene starts and draws before look.
		string output = Play("swipe 3 4\nlook\n" + LevelSelect + "look");

		Assert.Contains("X, Y: 3, 4", output);
		Assert.Contains("Button \"Play!\" 490,650 300x50", output);
		Assert.Contains("Button \"Classic Edition\" 490,280 300x50", output);
		Assert.DoesNotContain("Exception", output);
	}

	[Fact]
	public void BackKeyQuitsTheMainMenu()
	{
		// The loop stops once HasQuit is set, so the trailing look prints nothing and quit is the
		// last line. Stripping \r keeps the check true where WriteLine ends lines with \r\n.
		Assert.EndsWith("quit\n", Play("key escape\nlook").Replace("\r", ""));
	}

	[Fact]
	public void EditionButtonsSetTheVersionAndOpenTheFirstPage()
	{
		string output = Play(AR + "look");

		Assert.Contains("tween ZoomToGuns\ntween TurnTwardShip", output);
		Assert.Equal("AR", Script<LevelCarrier>("LevelCarrier").GameVersion);
		Assert.Contains("Texture Page_02_Icon", output);
		// Icons are the 64x64 placeholders that Script<T> builds, so neighbouring buttons step by
		// 64: 390, then 454.
		Assert.Contains("Button UnLockedIcon 390,276 64x64", output);
		Assert.Contains("Button LockedIcon 454,276 64x64", output);
		Assert.DoesNotContain("Tilt Options", output);
	}

	[Fact]
	public void AmmoNoticeShowsOnceForEachTier()
	{
		// With no level unlocked the profile is fresh, so an ammo tier left in the store is cleared.
		PlayerPrefs.SetInt("ShotTypeUnlocks", 1);
		string fresh = Play(LevelSelect + "look\ntap 640 300\nwait 0.02\nlook");
		Assert.DoesNotContain("Unlocked!", fresh);
		Assert.Contains("Button ShotLocked 781,470 45x45", fresh);
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockShown1"));

		// Once a level is unlocked the tier is kept, and showing its notice stores UnlockShown1,
		// so the third visit draws no notice.
		PlayerPrefs.SetInt("UnlockedLevel", 1);
		PlayerPrefs.SetInt("ShotTypeUnlocks", 1);

		Assert.Contains("Box \"Grape Shot Ammo Unlocked!\" 490,440 300x35", Play(LevelSelect + "look"));
		Assert.Equal(1, PlayerPrefs.GetInt("UnlockShown1"));
		Assert.DoesNotContain("Unlocked!", Play(LevelSelect + "look"));

		PlayerPrefs.SetInt("ShotTypeUnlocks", 2);
		Assert.Contains("Box \"Explosive Shot Ammo Unlocked!\"", Play(LevelSelect + "look"));
	}

	[Fact]
	public void LevelButtonsShowMedalsAndLoadOnlyUnlockedLevels()
	{
		PlayerPrefs.SetInt("UnlockedLevel", 2);
		PlayerPrefs.SetInt("LevelScore01", 3);
		PlayerPrefs.SetInt("LevelScore02", 1);

		// The icons span 390–454, 454–518 and 518–582, so the tap at 540 hits the locked third one
		// and loads nothing, and 480 hits level 2. LevelCarrier is still found after the load,
		// which removes every root not marked kept, while MenuMusic and IntroSet are gone.
		string output = Play(Classic + "look\ntap 540 300\nwait 0.02\nlook\ntap 480 300");

		Assert.Contains("Button UnLockedIcon3 390,276 64x64\nButton UnLockedIcon1 454,276 64x64\nButton LockedIcon 518,276 64x64", output);
		Assert.Single(Regex.Matches(output, "scene Level_Loader_01"));
		Assert.Equal(2, Script<LevelCarrier>("LevelCarrier").LevelToPlay);
		Assert.Equal("nonAR", Script<LevelCarrier>("LevelCarrier").GameVersion);
		Assert.Null(GameObject.Find("MenuMusic"));
		Assert.Null(GameObject.Find("IntroSet"));
	}

	[Fact]
	public void SwipesTurnPagesWithinTheFourPages()
	{
		// Two swipes in consecutive frames give only one detected turn.
		string output = Play(Classic + "swipe -10 0\nswipe -10 0\nwait 1\nlook");
		Menu_lvl_Select menu = Script<Menu_lvl_Select>("Menu_lvl_Select");

		Assert.Single(Regex.Matches(output, "LeftSwipeDetected"));
		Assert.Equal(-840, menu.hSliderValue);
		Assert.Equal(1.68f, GameObject.Find("CameraTarget").transform.position.x, 3);
		Assert.Contains("Texture Page_03_Icon", output);
		Assert.Contains("Texture LevelsTabLeft 0,210", output);
		Assert.Contains("Button LockedIcon 390,276", output);

		// From the first level page, state 1, the last page, state 3, is two turns away, so the
		// third left swipe is not counted.
		output = Play(Classic + "swipe -10 0\nwait 1\nswipe -10 0\nwait 1\nswipe -10 0\nwait 1\nlook");
		Assert.Equal(2, Regex.Matches(output, "LeftSwipeDetected").Count);
		Assert.Equal(3, Script<Menu_lvl_Select>("Menu_lvl_Select").SlideState);
		Assert.Contains("Texture Page_04_Icon", output);
	}

	[Fact]
	public void InstructionsPageOpensTheInstructions()
	{
		// One right turn reaches page 0, where the second swipe is ignored. The tap at 420,290
		// falls on the 64x64 button at 390,260.
		string output = Play(Classic + "swipe 10 0\nwait 1\nswipe 10 0\nwait 1\nlook\ntap 420 290");

		Assert.Single(Regex.Matches(output, "RightSwipeDetected"));
		Assert.Equal(0, Script<Menu_lvl_Select>("Menu_lvl_Select").SlideState);
		Assert.Contains("Texture Page_01_Icon", output);
		Assert.Contains("Button LoadingGraphic_nonAR 390,260 64x64", output);
		Assert.Contains("open http://www.studio.example/swivelgun/mobile.html#instructions", output);
	}

	[Fact]
	public void AmmoChoiceIsSavedHandedOnAndHighlighted()
	{
		PlayerPrefs.SetInt("UnlockedLevel", 1);
		PlayerPrefs.SetInt("ShotTypeUnlocks", 2);

		// Ammo slots are 45x45 and 65 apart (716, 781, 846). 868,492 lies in the third, whose
		// index 2 is saved and handed on.
		string output = Play(Classic + "tap 868 492\nwait 0.02\nlook");

		Assert.Contains("Button ShotUnLockedIcon3 846,470 45x45", output);
		Assert.Contains("Texture buttonHighlight 846,470 45x45", output);
		Assert.Equal(2, PlayerPrefs.GetInt("SavedAmmoType"));
		Assert.Equal(2, Script<LevelCarrier>("LevelCarrier").AmmoToUse);
	}

	[Fact]
	public void LockedAmmoSlotDoesNothing()
	{
		// 803,492 lies in the locked second slot, and the highlight stays on the first.
		string output = Play(Classic + "tap 803 492\nwait 0.02\nlook");

		Assert.Contains("Button ShotLocked 781,470 45x45", output);
		Assert.Contains("Texture buttonHighlight 716,470 45x45", output);
		Assert.Equal(0, Script<Menu_lvl_Select>("Menu_lvl_Select").selectedAmmo);
	}

	[Fact]
	public void TiltOptionsStoreTheAngleInClassicOnly()
	{
		// 640,350 lies in the 200x163 button at 540,270.
		string output = Play(Classic + "tap 540 490\nwait 0.02\nlook\ntap 640 350\nwait 0.02\nlook");

		Assert.Contains("Button Device_Angled 540,270 200x163", output);
		Assert.Contains("SWAGGER SET AT: 0.75", output);
		// Every Set rewrites the file at once, so the angle is already there.
		Assert.Contains("PlayerSwaggerAngle=0.75", File.ReadAllText("PlayerPrefs.txt"));
		Assert.Equal("lvlSelect", Script<Menu_lvl_Select>("Menu_lvl_Select").MenuState);
	}

	[Fact]
	public void BackKeyReturnsToTheEditionsAndQuitsAfterTheTimer()
	{
		string output = Play(Classic + "key escape\nkey escape\nlook");

		Assert.Contains("tween ZoomToStart\ntween TurnTwardStart", output);
		Assert.Contains("Button \"Classic Edition\"", output);
		Assert.DoesNotContain("quit", output);

		// Escape presses spaced by 0.9 s and 0.1 s, 45 and 5 frames, lead to exactly one quit.
		output = Play(Classic + "tap 540 490\nwait 0.02\nkey escape\nwait 0.9\nkey escape\nwait 0.1\nkey escape");
		Assert.Equal("default", Script<Menu_lvl_Select>("Menu_lvl_Select").MenuState);
		Assert.Single(Regex.Matches(output, "quit\n"));
	}

	[Fact]
	public void FreshProfileClearsTheAmmoKeys()
	{
		// No UnlockedLevel is stored, so the profile counts as fresh.
		PlayerPrefs.SetInt("ShotTypeUnlocks", 2);
		PlayerPrefs.SetInt("SavedAmmoType", 2);
		PlayerPrefs.SetInt("UnlockShown1", 1);

		Play(LevelSelect);

		Assert.Equal(0, PlayerPrefs.GetInt("ShotTypeUnlocks"));
		Assert.Equal(0, PlayerPrefs.GetInt("SavedAmmoType"));
		Assert.Equal(0, PlayerPrefs.GetInt("UnlockShown1"));
	}

	[Fact]
	public void MedalsRaiseTheAmmoTierOneStepAVisit()
	{
		PlayerPrefs.SetInt("UnlockedLevel", 1);
		// Concatenation gives LevelScore01 to LevelScore09, then LevelScore010 to LevelScore030,
		// the same keys the other cases use.
		for (int level = 1; level <= 30; level++)
			PlayerPrefs.SetInt("LevelScore0" + level, 2);

		Play(LevelSelect);
		Assert.Equal(1, PlayerPrefs.GetInt("ShotTypeUnlocks"));
		PlayerPrefs.SetInt("LevelScore030", 1);
		// A lower medal on one level leaves the stored tier at 1 rather than lowering it.
		Play(LevelSelect);
		Assert.Equal(1, PlayerPrefs.GetInt("ShotTypeUnlocks"));
		PlayerPrefs.SetInt("LevelScore030", 3);
		Play(LevelSelect);
		Assert.Equal(2, PlayerPrefs.GetInt("ShotTypeUnlocks"));
	}

	[Fact]
	public void CheatsAreReachedBySend()
	{
		// send reaches the cheats by name through Engine.Call, private or public. The scene build
		// set cheat_LevelScoreNumber to 2.
		string output = Play(LevelSelect + "send Menu_lvl_Select Cheat_LevelScores\nsend Menu_lvl_Select Cheat_LevelUnlocks");

		Assert.Contains(">>CHEAT LEVEL SCORES HAS BEEN USED, LEVEL: 2", output);
		Assert.Contains(">>CHEAT ALL LEVELS UNLOCKS", output);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelScore012"));
		Assert.Equal(2, PlayerPrefs.GetInt("LevelScore030"));
		Assert.Equal(2, PlayerPrefs.GetInt("ShotTypeUnlocks"));

		// Three medals on every level give the top tier, 2, whose three ammo slots are drawn.
		Menu_lvl_Select menu = Script<Menu_lvl_Select>("Menu_lvl_Select");
		menu.cheat_LevelScoreNumber = 3;
		// Called on the last world's menu; its writes reach the file that the next Play reads.
		menu.Cheat_LevelScores();
		PlayerPrefs.SetInt("UnlockedLevel", 1);
		Assert.Contains("Button ShotUnLockedIcon3 846,470 45x45", Play(Classic + "look"));
	}

	[Fact]
	public void LiteEndScreenOpensTheStoreAndTheMainMenu()
	{
		// No wait follows the taps: the second frame of each tap ends with the load, and Debug.Log
		// prints the scene line after the build.
		string output = Play("look\ntap 640 400\ntap 640 470", "LiteVersionEnd_Screen");

		Assert.Contains("Box LiteGraphic 440,210 396x216", output);
		Assert.Contains("open https://market.android.com/details?id=", output);
		Assert.EndsWith("scene MainMenu\n", output);
		// Nothing here calls a PlayerPrefs setter, so no file is written.
		Assert.False(File.Exists("PlayerPrefs.txt"));
	}
}
