using UnityEngine;

public class FPS_CannonLauncher : MonoBehaviour {

	public bool isFiring;
	public GameObject CannonBall;
	public GameObject GameSystemObject;

	void Start () {
		GameSystemObject = GameObject.Find("GameSystem");
	}

	/// <summary>
	/// A tap that no GUI control took fires one ball and takes one shot, unless GameSystem has set
	/// isFiring (paused), is loading a stage or has no shots left.
	/// </summary>
	void Update () {
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && GUIUtility.hotControl == 0) {
			GameSystem GameSystemInstance = GameSystemObject.GetComponent(typeof(GameSystem)) as GameSystem;
			if (isFiring == false && GameSystemInstance.isLoading == false && GameSystemInstance.ShotNumber > 0) {
				Instantiate(CannonBall, transform.position, transform.rotation);
				GameSystemInstance.ShotNumber -= 1;
			}
		}
	}
}
