// Stand-in for the iTween tween plug-in (iTween, iTweenEvent), which no registry serves: only what
// the level-select menu calls. Moving the camera is the renderer's part and is not done here.
using System;
using System.Collections;
using UnityEngine;

/// <summary>A value tween: a script on its target that sends the eased value each frame.</summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutExpo }

	Hashtable args;
	int frames;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable hash = new Hashtable();
		for (int i = 0; i < args.Length; i += 2)
			hash[args[i]] = args[i + 1];
		return hash;
	}

	/// <summary>Sends "onupdate" the value from "from" to "to" over "time" seconds (1 when not given), then "oncomplete".</summary>
	public static void ValueTo(GameObject target, Hashtable args)
	{
		target.AddComponent<iTween>().args = args;
	}

	void Update()
	{
		float time = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f;
		float done = Math.Min(++frames * Engine.FrameSeconds / time, 1f);
		// Exponential ease-out: fast at first, landing exactly on the end value.
		float eased = done >= 1f ? 1f : 1f - (float)Math.Pow(2, -10 * done);
		float from = Convert.ToSingle(args["from"]), to = Convert.ToSingle(args["to"]);
		gameObject.SendMessage((string)args["onupdate"], from + (to - from) * eased);
		if (done >= 1f)
		{
			gameObject.scripts.Remove(this);
			gameObject.SendMessage((string)args["oncomplete"]);
		}
	}
}

/// <summary>A tween that the scene sets up on an object under a name, played by that name.</summary>
public class iTweenEvent : MonoBehaviour
{
	public string tweenName;

	public static iTweenEvent GetEvent(GameObject obj, string name)
	{
		foreach (MonoBehaviour script in obj.scripts)
			if (script is iTweenEvent tween && tween.tweenName == name)
				return tween;
		return null;
	}

	public void Play()
	{
		Debug.Log("tween " + tweenName);
	}
}
