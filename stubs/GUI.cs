// Stand-in for the Unity engine's immediate-mode GUI (GUI, GUILayout, GUIUtility): nothing is
// rendered; each OnGUI pass records a line for what it draws, and buttons answer the host's taps.
using System.Collections.Generic;

namespace UnityEngine
{
	public static class GUI
	{
		public static GUISkin skin;

		internal static List<string> drawing = new List<string>();
		internal static int controls;
		internal static Vector2? mouseDown, mouseUp;

		public static void Box(Rect position, string text)
		{
			Draw("Box", Quote(text), position);
		}

		public static void Box(Rect position, Texture image)
		{
			Draw("Box", image.name, position);
		}

		public static bool Button(Rect position, string text)
		{
			return Press(Quote(text), position);
		}

		public static bool Button(Rect position, Texture image)
		{
			return Press(image.name, position);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode = ScaleMode.StretchToFill, bool alphaBlend = true, float imageAspect = 0)
		{
			Draw("Texture", image.name, position);
		}

		static string Quote(string text)
		{
			return "\"" + text + "\"";
		}

		static void Draw(string kind, string content, Rect position)
		{
			drawing.Add(kind + " " + content + " " + position);
		}

		/// <summary>
		/// As in the engine, the first button drawn under a press takes it (hotControl) and returns
		/// true when the press is released over it.
		/// </summary>
		internal static bool Press(string content, Rect position)
		{
			int id = ++controls;
			Draw("Button", content, position);
			if (mouseDown.HasValue && Contains(position, mouseDown.Value) && GUIUtility.hotControl == 0)
				GUIUtility.hotControl = id;
			else if (mouseUp.HasValue && GUIUtility.hotControl == id)
			{
				GUIUtility.hotControl = 0;
				return Contains(position, mouseUp.Value);
			}
			return false;
		}

		static bool Contains(Rect rect, Vector2 point)
		{
			return point.x >= rect.x && point.x < rect.x + rect.width && point.y >= rect.y && point.y < rect.y + rect.height;
		}
	}

	/// <summary>Buttons lie left to right from the area's top-left corner, each the size of its texture.</summary>
	public static class GUILayout
	{
		static Vector2 next;

		public static void BeginArea(Rect screenRect)
		{
			next = new Vector2(screenRect.x, screenRect.y);
		}

		public static void EndArea()
		{
		}

		public static void BeginHorizontal()
		{
		}

		public static void EndHorizontal()
		{
		}

		public static bool Button(Texture image)
		{
			Rect position = new Rect(next.x, next.y, image.width, image.height);
			next.x += image.width;
			return GUI.Press(image.name, position);
		}
	}

	public static class GUIUtility
	{
		/// <summary>The id of the control that holds the current press, 0 when none does.</summary>
		public static int hotControl;
	}
}
