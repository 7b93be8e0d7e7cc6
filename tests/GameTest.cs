using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each case plays typed commands into the example's own scenes, from a new world and an empty
/// folder of its own, so that PlayerPrefs start empty.
/// </summary>
public abstract class GameTest : IDisposable
{
	protected const string LevelSelect = "tap 640 675\nwait 0.02\n";
	protected const string Classic = LevelSelect + "tap 640 300\nwait 0.02\n";
	protected const string AR = LevelSelect + "tap 640 380\nwait 0.02\n";

	readonly string folder = Directory.CreateTempSubdirectory().FullName;

	protected GameTest()
	{
		Directory.SetCurrentDirectory(folder);
		Engine.NewWorld(TextWriter.Null);
	}

	public void Dispose()
	{
		Directory.SetCurrentDirectory(Path.GetTempPath());
		Directory.Delete(folder, true);
	}

	protected static string Play(string commands, string scene = "MainMenu")
	{
		StringWriter output = new StringWriter();
		Program.Run(scene, new StringReader(commands), output);
		return output.ToString();
	}

	protected static T Script<T>(string name) where T : MonoBehaviour
	{
		return (T)GameObject.Find(name).GetComponent(typeof(T));
	}
}
