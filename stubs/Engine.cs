// Stand-in for the Unity engine's player loop, the host side that the scripts never see: one static
// world of objects, the registered scenes, frames of 0.02 s of game time, coroutines, and the input
// that the host plays into each frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		internal const float FrameSeconds = 0.02f;

		internal static TextWriter output = Console.Out;
		internal static List<GameObject> roots = new List<GameObject>();
		internal static List<GameObject> destroyQueue = new List<GameObject>();
		internal static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		internal static string sceneToLoad;
		static List<(MonoBehaviour owner, IEnumerator routine, double due)> routines = new List<(MonoBehaviour, IEnumerator, double)>();
		static int frames;

		static double Now => frames * (double)FrameSeconds;

		/// <summary>Set once Application.Quit is called.</summary>
		public static bool HasQuit;

		/// <summary>What the last frame's OnGUI passes drew, one line each.</summary>
		public static List<string> Drawn = new List<string>();

		/// <summary>Starts an empty world that prints to output; PlayerPrefs are read again from their file.</summary>
		public static void NewWorld(TextWriter output)
		{
			Engine.output = output;
			roots.Clear();
			destroyQueue.Clear();
			scenes.Clear();
			routines.Clear();
			sceneToLoad = null;
			frames = 0;
			HasQuit = false;
			Drawn = new List<string>();
			PlayerPrefs.values = null;
			GUIUtility.hotControl = 0;
			GUI.skin = null;
		}

		public static void RegisterScene(string name, Action build)
		{
			scenes[name] = build;
		}

		/// <summary>A prefab: an object outside the scene, as a child of parent when one is given.</summary>
		public static GameObject Prefab(string name, string tag, GameObject parent = null)
		{
			GameObject prefab = new GameObject(name) { tag = tag, parent = parent };
			roots.Remove(prefab);
			parent?.children.Add(prefab);
			return prefab;
		}

		/// <summary>One frame with a touch beginning and the mouse down at x,y, then one with both released.</summary>
		public static void Tap(float x, float y)
		{
			Input.touch = new Touch { phase = TouchPhase.Began };
			GUI.mouseDown = new Vector2(x, y);
			Frame();
			Input.touch = new Touch { phase = TouchPhase.Ended };
			GUI.mouseUp = new Vector2(x, y);
			Frame();
		}

		public static void Swipe(float dx, float dy)
		{
			Input.touch = new Touch { phase = TouchPhase.Moved, deltaPosition = new Vector2(dx, dy) };
			Frame();
		}

		public static void Key(string name)
		{
			Input.key = name;
			Frame();
		}

		public static void Wait(float seconds)
		{
			for (int frame = 0; frame < Math.Round(seconds / FrameSeconds) && !HasQuit; frame++)
				Frame();
		}

		/// <summary>The physics stand-in: other strikes target, whose scripts get OnCollisionEnter.</summary>
		public static void Collide(GameObject target, GameObject other)
		{
			foreach (MonoBehaviour script in target.scripts.ToList())
				Call(script, "OnCollisionEnter", new Collision { gameObject = other });
		}

		/// <summary>
		/// Start for scripts that have not started, then FixedUpdate, Update, the coroutines that are
		/// due and OnGUI; at the end, destroyed objects go, a loaded scene is built and input is cleared.
		/// </summary>
		public static void Frame()
		{
			frames++;
			Pass(null);
			Pass("FixedUpdate");
			Pass("Update");
			foreach (var waiting in routines.ToList())
			{
				if (waiting.owner.gameObject.destroyed || Now >= waiting.due - 1e-6)
				{
					routines.Remove(waiting);
					if (!waiting.owner.gameObject.destroyed)
						Resume(waiting.owner, waiting.routine);
				}
			}
			GUI.drawing = new List<string>();
			GUI.controls = 0;
			Pass("OnGUI");
			Drawn = GUI.drawing;
			if (GUI.mouseUp.HasValue)
				GUIUtility.hotControl = 0;
			foreach (GameObject gone in destroyQueue)
				Remove(gone);
			destroyQueue.Clear();
			if (sceneToLoad != null)
			{
				foreach (GameObject root in roots.Where(root => !root.kept).ToList())
					Remove(root);
				string scene = sceneToLoad;
				sceneToLoad = null;
				scenes[scene]();
				Debug.Log("scene " + scene);
			}
			Input.key = null;
			Input.touch = null;
			GUI.mouseDown = GUI.mouseUp = null;
		}

		static void Pass(string message)
		{
			foreach (MonoBehaviour script in InScene().SelectMany(found => found.scripts).ToList())
			{
				if (script.gameObject.destroyed)
					continue;
				if (!script.started)
				{
					script.started = true;
					Call(script, "Start");
				}
				if (message != null)
					Call(script, message);
			}
		}

		static void Remove(GameObject gone)
		{
			if (gone.parent != null)
				gone.parent.children.Remove(gone);
			else
				roots.Remove(gone);
			foreach (GameObject part in gone.Tree())
				part.destroyed = true;
		}

		internal static IEnumerable<GameObject> InScene()
		{
			return roots.ToList().SelectMany(root => root.Tree());
		}

		/// <summary>Runs the routine to its next yield and keeps it until its wait is over.</summary>
		internal static void Resume(MonoBehaviour owner, IEnumerator routine)
		{
			try
			{
				if (routine.MoveNext())
					routines.Add((owner, routine, Now + (routine.Current is WaitForSeconds wait ? wait.seconds : 0)));
			}
			catch (Exception e)
			{
				Debug.Log(e.GetType().Name + ": " + e.Message);
			}
		}

		/// <summary>
		/// Calls an engine message or a sent method by name, private or public; an exception in it is
		/// printed and the frame goes on. Returns whether the script has the method.
		/// </summary>
		internal static bool Call(MonoBehaviour script, string method, object value = null)
		{
			MethodInfo found = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (found == null)
				return false;
			try
			{
				found.Invoke(script, found.GetParameters().Length == 0 ? null : new[] { value });
			}
			catch (TargetInvocationException e)
			{
				Debug.Log(e.InnerException.GetType().Name + ": " + e.InnerException.Message);
			}
			return true;
		}
	}
}
