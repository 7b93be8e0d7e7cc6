/*
 * Each test runs one scripted session through the inherited Play method, using commands such as
 * tap, wait, hit, look, swipe and key. It then checks the scene objects, the saved PlayerPrefs and
 * the text output, which holds log lines and a dump of on-screen boxes, buttons and textures.
 * Classic and AR are inherited script prefixes that pick the edition.
 */
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class PlayTests : GameTest
{
	/// <summary>
	/// The tests treat Stage1 as the point where stage one is loaded and playable;
	/// OutOfAmmoOffersTryAgain finds LevelSet01(Clone) after building on it.
	/// </summary>
	const string Stage1 = Classic + "tap 420 300\nwait 1.1\n";
	/// <summary>
	/// One tap at 100,500 spends one shot.
	/// </summary>
	const string Fire = "tap 100 500\n";

	/// <summary>Fires once, strikes each barrel of the stage and waits for the next one.</summary>
	static string Clear(int barrels)
	{
		// For example, Clear(2) yields "tap 100 500\nhit Barrel1\nhit Barrel2\nwait 1.1\n".
		return Fire + string.Concat(Enumerable.Range(1, barrels).Select(barrel => "hit Barrel" + barrel + "\n")) + "wait 1.1\n";
	}

	static int Count(string output, string pattern)
	{
		// Escaping makes the pattern match literally, so a string with dots or brackets is counted
		// only as written.
		return Regex.Matches(output, Regex.Escape(pattern)).Count;
	}

	[Fact]
	public void FirstStageSpawnsWithTheHud()
	{
		PlayerPrefs.SetInt("UnlockedLevel", 1);
		PlayerPrefs.SetInt("ShotTypeUnlocks", 1);

		string output = Play(Classic + "tap 803 492\ntap 420 300\n" + Fire + "wait 1.1\nlook");

		Assert.Empty(GameObject.FindGameObjectsWithTag("CannonBall"));
		Assert.Equal(10, GameObject.Find("LevelSet01(Clone)").transform.position.z);
		Assert.Equal(2, Script<GameSystem>("GameSystem").TotalNumBarrels);
		Assert.Contains("Box \"Level: 1\" 1090,14 150x100", output);
		Assert.Contains("Box crossHair 615,335 50x50", output);
		// Three ammo icons sit 64 pixels apart along the top edge.
		Assert.Contains("Box GUI_Ball_Grape 0,0 64x64\nBox GUI_Ball_Grape 64,0 64x64\nBox GUI_Ball_Grape 128,0 64x64", output);
	}

	[Fact]
	public void EachTapFiresAndAClearedStageScoresAndAdvances()
	{
		string output = Play(Stage1 + Fire + "look");
		// One Fire after Stage1 leaves two of the three ball icons.
		Assert.Equal(2, Count(output, "Box GUI_Ball_Ball"));
		Assert.Single(GameObject.FindGameObjectsWithTag("CannonBall"));

		output = Play(Stage1 + Clear(2) + "look");
		// Clearing with one shot scores 3, and the next stage shows three ball icons again.
		Assert.Contains("LevelScore01: 3", output);
		Assert.Equal(3, PlayerPrefs.GetInt("LevelScore01"));
		Assert.Contains("Box \"Level: 2\"", output);
		Assert.Equal(3, Count(output, "Box GUI_Ball_Ball"));
		Assert.NotNull(GameObject.Find("LevelSet02(Clone)"));
		Assert.Null(GameObject.Find("LevelSet01(Clone)"));
	}

	[Fact]
	public void OutOfAmmoOffersTryAgain()
	{
		// The fourth Fire comes after the three shots are spent, so ShotNumber stays 3. Tap
		// 640,300 falls inside the Try Again button, which reloads stage one.
		string output = Play(Stage1 + Fire + Fire + Fire + Fire + "wait 3\nlook\ntap 640 300\nwait 1.1\nlook");

		Assert.Contains("Button \"Avast! Out of Ammo. Try Again?\" 475,280 350x50\nButton \"Main Menu\" 490,360 300x50", output);
		Assert.Equal(3, Script<GameSystem>("GameSystem").ShotNumber);
		Assert.NotNull(GameObject.Find("LevelSet01(Clone)"));
		Assert.EndsWith("Box \"Level: 1\" 1090,14 150x100\nBox crossHair 615,335 50x50\nBox GUI_Ball_Ball 0,0 64x64\nBox GUI_Ball_Ball 64,0 64x64\nBox GUI_Ball_Ball 128,0 64x64\n"
			+ "Texture Help_Ammo 20,20 300x300\nTexture Help_Dock 490,210 300x300\nTexture Help_Levels 960,20 300x300\n", output);
	}

	[Fact]
	public void PauseStopsFiringUntilASecondAfterResume()
	{
		// Tap 640,30 opens the pause menu and tap 640,460 lands on Resume. Only the Fire sent
		// after the one-second wait makes a cannonball.
		string output = Play(Stage1 + "tap 640 30\nwait 0.02\nlook\n" + Fire + "tap 640 460\n" + Fire + "wait 1\n" + Fire + "key escape\nkey escape");

		Assert.Contains("Button \"Quit?\" 490,280 300x50\nButton \"Main Menu\" 490,360 300x50\nButton \"Resume\" 490,440 300x50", output);
		Assert.Single(GameObject.FindGameObjectsWithTag("CannonBall"));
		Assert.Equal(2, Script<GameSystem>("GameSystem").ShotNumber);
		Assert.EndsWith("quit\nApp Was quitted during game\n", output);
	}

	[Fact]
	public void UnlocksAndMedalsShowBackInTheLevelSelect()
	{
		// Clears stages one to four. Tap 640,385 then hits Main Menu and returns to the level
		// select.
		string output = Play(Stage1 + Clear(2) + Clear(3) + Clear(1) + Clear(2)
			+ "tap 640 30\nwait 0.02\ntap 640 385\nwait 0.02\n" + Classic + "look");

		Assert.Equal(5, PlayerPrefs.GetInt("UnlockedLevel"));
		// Stages one to four show UnLockedIcon3, stage five shows UnLockedIcon, and stage six
		// starts a new row as LockedIcon.
		Assert.Contains("Button UnLockedIcon3 390,276 64x64\nButton UnLockedIcon3 454,276 64x64\nButton UnLockedIcon3 518,276 64x64\n"
			+ "Button UnLockedIcon3 582,276 64x64\nButton UnLockedIcon 646,276 64x64\nButton LockedIcon 390,360 64x64", output);
	}

	[Fact]
	public void ClearingStageThirtyOpensTheWinScreen()
	{
		PlayerPrefs.SetInt("UnlockedLevel", 30);

		// Two swipes page the selector so that tap 678,392 picks stage thirty.
		string output = Play(Classic + "swipe -10 0\nwait 1\nswipe -10 0\nwait 1\ntap 678 392\nwait 1.1\n" + Clear(1));

		Assert.EndsWith("scene Win_30_Screen\n", output);
		Assert.Null(GameObject.Find("LevelCarrier"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelScore030"));
	}

	[Fact]
	public void EachEditionShowsItsOverlay()
	{
		string output = Play(AR + "tap 420 300\nwait 0.02\nlook");
		Assert.Contains("Box \"Point your camera at the business card\" 10,10 250x20\nBox \"Tap anywhere to fire cannons!\" 1050,690 220x20", output);
		Assert.DoesNotContain("Help_Ammo", output);

		output = Play(Classic + "tap 420 300\nwait 0.02\nlook");
		Assert.Contains("Texture Help_Ammo 20,20 300x300\nTexture Help_Dock 490,210 300x300\nTexture Help_Levels 960,20 300x300", output);
		Assert.DoesNotContain("Tap anywhere", output);
	}

	[Fact]
	public void ScoreFollowsShotsLeftCountsEachBarrelOnceAndKeepsAHigherOne()
	{
		PlayerPrefs.SetInt("UnlockedLevel", 3);
		PlayerPrefs.SetInt("LevelScore02", 3);

		// Hitting Barrel1 twice counts once, so stage one is still shown. Stage two uses all three
		// shots and keeps its saved 3. Stage three is cleared with one shot.
		string output = Play(Stage1 + Fire + Fire + "hit Barrel1\nhit Barrel1\nwait 1.1\nlook\nhit Barrel2\nwait 1.1\n"
			+ Fire + Fire + Fire + "hit Barrel1\nhit Barrel2\nhit Barrel3\nwait 1.1\n" + Fire + "hit Barrel1\n");

		Assert.Contains("Box \"Level: 1\"", output);
		Assert.Contains("LevelScore01: 2", output);
		Assert.Contains("New Score is LOWER, keeping old score", output);
		Assert.Contains("LevelScore03: 3", output);
		Assert.Equal(2, PlayerPrefs.GetInt("LevelScore01"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelScore02"));
		Assert.Equal(3, PlayerPrefs.GetInt("LevelScore03"));
	}
}
