/*
 * Each GUI pass, draws two fixed hint labels: an aiming prompt at top-left and a firing hint at
 * bottom-right.
 */
using UnityEngine;

public class MainGUI : MonoBehaviour {

	public GUISkin StyleSkin;
	
	void Update (){
	}
	
	void OnGUI () {
		GUI.skin = StyleSkin;

		GUI.Box (new Rect(10, 10, 250, 20), "Point your camera at the business card");
		GUI.Box (new Rect(Screen.width - 230, Screen.height - 30, 220, 20), "Tap anywhere to fire cannons!");
		}	
}
