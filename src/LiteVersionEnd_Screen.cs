/*
 * Lite-version end screen: it draws the lite graphic in a centred box with two buttons below it,
 * one opening the full version's store page and one loading MainMenu.
 */
using UnityEngine;

public class LiteVersionEnd_Screen : MonoBehaviour {
	
	public GUISkin	UnlockSkin;
	
	public Texture2D LiteGraphic;
	
	void OnGUI(){
		GUI.skin = UnlockSkin;
			GUI.Box (new Rect(Screen.width/2 - 200, Screen.height/2 - 150, 396, 216), LiteGraphic);
			if (GUI.Button (new Rect(Screen.width/2 - 150, Screen.height/2+30, 300, 50), "Get Full Version")) {
				Application.OpenURL("https://market.android.com/details?id=com.CynoZo.ARSwivelGun");
			}
			if(GUI.Button (new Rect(Screen.width/2 - 150, Screen.height/2+100, 300, 50), "Main Menu")){
				Application.LoadLevel("MainMenu");
			}
	}
}
