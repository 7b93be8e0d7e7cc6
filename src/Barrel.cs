using UnityEngine;

public class Barrel : MonoBehaviour {

	public bool isHit;

	/// <summary>
	/// The first strike by a CannonBall-tagged object counts this barrel once towards the stage's
	/// total, then GameSystem checks whether every barrel is down.
	/// </summary>
	void OnCollisionEnter (Collision collision) {
		if (isHit == false && collision.gameObject.tag == "CannonBall") {
			isHit = true;
			GameSystem GameSystemInstance = GameObject.Find("GameSystem").GetComponent(typeof(GameSystem)) as GameSystem;
			GameSystemInstance.TotalNumBarrelsHit += 1;
			GameSystemInstance.CheckBarrelsHit();
		}
	}
}
