// Stand-in for the Unity engine's scripting API (UnityEngine), which can't be had here: only the
// members that the game's scripts call, doing their work on the plain world kept in Engine.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>Takes a game object, children included, out of the scene at the end of the frame.</summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
				Engine.destroyQueue.Add(gameObject);
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).kept = true;
		}

		/// <summary>Puts a copy of the object (components, field values, children) into the scene.</summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Copy(null);
			copy.name = original.name + "(Clone)";
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Engine.roots.Add(copy);
			foreach (GameObject part in copy.Tree())
				foreach (MonoBehaviour script in part.scripts.ToList())
					Engine.Call(script, "Awake");
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform = new Transform();
		internal readonly List<MonoBehaviour> scripts = new List<MonoBehaviour>();
		internal readonly List<GameObject> children = new List<GameObject>();
		internal GameObject parent;
		internal bool kept, destroyed;

		/// <summary>A new object stands in the scene, as in the engine.</summary>
		public GameObject(string name)
		{
			this.name = name;
			Engine.roots.Add(this);
		}

		GameObject() { }

		public GameObject gameObject => this;

		internal bool InScene => parent != null ? parent.InScene : Engine.roots.Contains(this);

		internal IEnumerable<GameObject> Tree()
		{
			return new[] { this }.Concat(children.SelectMany(child => child.Tree()));
		}

		internal GameObject Copy(GameObject parent)
		{
			GameObject copy = new GameObject { name = name, tag = tag, parent = parent };
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			foreach (MonoBehaviour script in scripts)
				copy.scripts.Add(script.CopyTo(copy));
			foreach (GameObject child in children)
				copy.children.Add(child.Copy(copy));
			return copy;
		}

		public static GameObject Find(string name)
		{
			return Engine.InScene().FirstOrDefault(found => found.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag(string tag)
		{
			return Engine.InScene().Where(found => found.tag == tag).ToArray();
		}

		public MonoBehaviour GetComponent(Type type)
		{
			return scripts.FirstOrDefault(type.IsInstanceOfType);
		}

		/// <summary>Adds a script; it wakes at once when the object is in the scene.</summary>
		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T script = new T { gameObject = this };
			scripts.Add(script);
			if (InScene)
				Engine.Call(script, "Awake");
			return script;
		}

		/// <summary>Calls the method on every script of the object; with none that has it, says so.</summary>
		public void SendMessage(string methodName, object value = null)
		{
			bool received = false;
			foreach (MonoBehaviour script in scripts.ToList())
				received |= Engine.Call(script, methodName, value);
			if (!received)
				Debug.Log("SendMessage " + methodName + " has no receiver!");
		}
	}

	public class Transform
	{
		public Vector3 position;
		public Quaternion rotation;
	}

	public class MonoBehaviour : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform => gameObject.transform;

		internal MonoBehaviour CopyTo(GameObject owner)
		{
			MonoBehaviour copy = (MonoBehaviour)MemberwiseClone();
			copy.gameObject = owner;
			copy.started = false;
			return copy;
		}

		/// <summary>Runs the routine to its first yield now; Engine resumes it when its wait is over.</summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(this, routine);
		}

		public static void print(object message)
		{
			Debug.Log(message);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Engine.output.WriteLine(message);
		}
	}

	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Quaternion
	{
	}

	public struct Rect
	{
		public float x, y, width, height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}

		public override string ToString()
		{
			return string.Format(CultureInfo.InvariantCulture, "{0},{1} {2}x{3}", x, y, width, height);
		}
	}

	public class Texture : Object
	{
		public int width, height;
	}

	public class Texture2D : Texture
	{
		public Texture2D(int width, int height)
		{
			this.width = width;
			this.height = height;
		}
	}

	public class GUISkin : Object
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public enum ScaleMode { StretchToFill, ScaleToFit }

	public enum KeyCode { Escape, Menu }

	public enum TouchPhase { Began, Moved, Ended }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	public static class Screen
	{
		public static int width => 1280;
		public static int height => 720;
	}

	/// <summary>The current frame's keys and touch, which Engine sets from the host's input.</summary>
	public static class Input
	{
		internal static string key;
		internal static Touch? touch;

		public static int touchCount => touch.HasValue ? 1 : 0;

		public static Touch GetTouch(int index)
		{
			return touch.Value;
		}

		public static bool GetKeyDown(string name)
		{
			return key == name;
		}

		public static bool GetKeyDown(KeyCode key)
		{
			return GetKeyDown(key.ToString().ToLowerInvariant());
		}

		public static bool GetKey(KeyCode key)
		{
			return GetKeyDown(key);
		}
	}

	public static class Application
	{
		/// <summary>Builds the named scene at the end of the frame; an unknown name changes nothing.</summary>
		public static void LoadLevel(string name)
		{
			if (Engine.scenes.ContainsKey(name))
				Engine.sceneToLoad = name;
			else
				Debug.Log("error: scene " + name + " is not in the build");
		}

		public static void Quit()
		{
			Debug.Log("quit");
			Engine.HasQuit = true;
		}

		/// <summary>Stands in for the browser and the store: says what it would open.</summary>
		public static void OpenURL(string url)
		{
			Debug.Log("open " + url);
		}
	}

	/// <summary>Kept in a plain file of key=value lines in the working directory.</summary>
	public static class PlayerPrefs
	{
		const string FileName = "PlayerPrefs.txt";
		internal static Dictionary<string, string> values;

		static Dictionary<string, string> Values => values ??= File.Exists(FileName)
			? File.ReadAllLines(FileName).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1])
			: new Dictionary<string, string>();

		public static int GetInt(string key)
		{
			return Values.TryGetValue(key, out string value) && int.TryParse(value, out int number) ? number : 0;
		}

		public static void SetInt(string key, int value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		public static void SetFloat(string key, float value)
		{
			Set(key, value.ToString(CultureInfo.InvariantCulture));
		}

		static void Set(string key, string value)
		{
			Values[key] = value;
			File.WriteAllLines(FileName, Values.Select(pair => pair.Key + "=" + pair.Value));
		}
	}
}
