// The host's part: registers the scenes that the scripts load, built in code from the objects that
// they look up, starts one and plays typed commands into the engine stand-in.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Run(args.Length > 0 ? args[0] : "MainMenu", Console.In, Console.Out);
	}

	/// <summary>Builds scene, then runs one command a line until the input ends or the game quits.</summary>
	public static void Run(string scene, TextReader input, TextWriter output)
	{
		Engine.NewWorld(output);
		RegisterScenes();
		Application.LoadLevel(scene);
		// The scene is built at the end of the first frame; the second is its first of its own.
		Engine.Frame();
		Engine.Frame();
		string line;
		while (!Engine.HasQuit && (line = input.ReadLine()) != null)
		{
			string[] word = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (word.Length == 0)
				continue;
			switch (word[0])
			{
				case "tap":
					Engine.Tap(Number(word[1]), Number(word[2]));
					break;
				case "swipe":
					Engine.Swipe(Number(word[1]), Number(word[2]));
					break;
				case "key":
					Engine.Key(word[1]);
					break;
				case "wait":
					Engine.Wait(Number(word[1]));
					break;
				case "send":
					GameObject receiver = GameObject.Find(word[1]);
					if (receiver == null)
						output.WriteLine("no object " + word[1]);
					else
						receiver.SendMessage(word[2]);
					break;
				case "hit":
					GameObject[] balls = GameObject.FindGameObjectsWithTag("CannonBall");
					GameObject target = GameObject.Find(word[1]);
					if (balls.Length == 0 || target == null)
						output.WriteLine(balls.Length == 0 ? "no cannon ball in the scene" : "no object " + word[1]);
					else
					{
						Engine.Collide(target, balls[balls.Length - 1]);
						Engine.Frame();
					}
					break;
				case "look":
					foreach (string drawn in Engine.Drawn)
						output.WriteLine(drawn);
					break;
				default:
					output.WriteLine("unknown command " + word[0] + " (tap X Y, swipe DX DY, key escape|menu, wait S, send NAME METHOD, hit NAME, look)");
					break;
			}
		}
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static void RegisterScenes()
	{
		Engine.RegisterScene("MainMenu", () =>
		{
			Script<Menu_Main>();
			Script<HardwareButtons>();
		});
		Engine.RegisterScene("AR_PyratesRun_Lvl_Select", () =>
		{
			GameObject camera = new GameObject("CameraObject");
			foreach (string tween in new[] { "ZoomToGuns", "TurnTwardShip", "ZoomToStart", "TurnTwardStart" })
				camera.AddComponent<iTweenEvent>().tweenName = tween;
			Menu_lvl_Select menu = Script<Menu_lvl_Select>();
			menu.CameraObject = camera;
			menu.CameraTarget = new GameObject("CameraTarget");
			menu.cheat_LevelScoreNumber = 2;
			Script<LevelCarrier>("LevelCarrier");
			new GameObject("MenuMusic");
			new GameObject("IntroSet");
		});
		Engine.RegisterScene("Level_Loader_01", () =>
		{
			GameSystem game = Script<GameSystem>("GameSystem");
			game.LevelSpawn = new GameObject("LevelSpawn");
			game.LevelSpawn.transform.position = new Vector3(0, 0, 10);
			// Stage n has 1 + n % 3 barrels: two on stage 1, three on stage 2, one on stage 3, and so on.
			for (int stage = 1; stage <= 30; stage++)
			{
				GameObject set = Engine.Prefab("LevelSet" + stage.ToString("00"), "Level");
				LevelSet levelSet = set.AddComponent<LevelSet>();
				levelSet.TotalNumBarrels = 1 + stage % 3;
				for (int barrel = 1; barrel <= levelSet.TotalNumBarrels; barrel++)
					Engine.Prefab("Barrel" + barrel, "Barrel", set).AddComponent<Barrel>();
				typeof(GameSystem).GetField(set.name).SetValue(game, set);
			}
			Script<FPS_CannonLauncher>("CannonLauncher").CannonBall = Engine.Prefab("CannonBall", "CannonBall");
			// The edition's overlay, from the carrier that the level select hands on.
			string version = (GameObject.Find("LevelCarrier")?.GetComponent(typeof(LevelCarrier)) as LevelCarrier)?.GameVersion;
			if (version == "AR")
				Script<MainGUI>();
			if (version == "nonAR")
				Script<HelpScript_regular>().isFirstRun = true;
		});
		Engine.RegisterScene("Win_30_Screen", () => Script<HardwareButtons>());
		Engine.RegisterScene("LiteVersionEnd_Screen", () =>
		{
			Script<LiteVersionEnd_Screen>();
			Script<HardwareButtons>();
		});
	}

	/// <summary>
	/// An object named after the script (or name) that holds it, with a blank 64x64 placeholder named
	/// after each texture and skin field (the art is missing).
	/// </summary>
	static T Script<T>(string name = null) where T : MonoBehaviour, new()
	{
		T script = new GameObject(name ?? typeof(T).Name).AddComponent<T>();
		foreach (FieldInfo field in typeof(T).GetFields())
		{
			if (typeof(Texture).IsAssignableFrom(field.FieldType))
				field.SetValue(script, new Texture2D(64, 64) { name = field.Name });
			else if (field.FieldType == typeof(GUISkin))
				field.SetValue(script, new GUISkin { name = field.Name });
		}
		return script;
	}
}
