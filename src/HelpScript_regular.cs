/*
 * While isFirstRun is true, draws three help images each GUI pass (top-left, screen centre,
 * top-right), each fitted into a 300-pixel square.
 */
using UnityEngine;

public class HelpScript_regular : MonoBehaviour {

	public Texture2D Help_Ammo;
	public Texture2D Help_Dock;
	public Texture2D Help_Levels;

	public bool isFirstRun;

	void OnGUI () {
		if (isFirstRun == true) {
			GUI.DrawTexture(new Rect(20, 20, 300, 300), Help_Ammo, ScaleMode.ScaleToFit, true);
			// Subtracting half of 300 centres the square: on a 1280x720 screen it starts at (490,
			// 210).
			GUI.DrawTexture(new Rect(Screen.width/2-150, Screen.height/2-150, 300, 300), Help_Dock, ScaleMode.ScaleToFit, true);
			GUI.DrawTexture(new Rect(Screen.width-320, 20, 300, 300), Help_Levels, ScaleMode.ScaleToFit, true);
		}
	}
}
