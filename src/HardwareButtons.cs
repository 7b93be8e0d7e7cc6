/*
 * Quits the app when Escape (Android Back) is pressed or Menu is held.
 */
using UnityEngine;

public class HardwareButtons : MonoBehaviour{
	
	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape) || Input.GetKey (KeyCode.Menu)) {
			Application.Quit();		
		}

	}
}
