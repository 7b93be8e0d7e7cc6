using UnityEngine;

public class FPS_CannonLauncher : MonoBehaviour {

	public bool isFiring;
}
