/*
 * Per-level setup: on Start it finds the object named GameSystem, resets its hit count to zero,
 * passes this level's barrel total and clears its loading flag.
 */
using UnityEngine;

public class LevelSet : MonoBehaviour {
	
	public int 				TotalNumBarrels;
	
	public bool isLoading;
	public GameObject GameSystemObject;

	void Start () {
		GameSystemObject = GameObject.Find("GameSystem");
		GameSystem GameSystemInstance = GameSystemObject.GetComponent(typeof(GameSystem)) as GameSystem;
		
		GameSystemInstance.TotalNumBarrelsHit = 0;
		GameSystemInstance.TotalNumBarrels = TotalNumBarrels;
		GameSystemInstance.isLoading = false;
	}
}
