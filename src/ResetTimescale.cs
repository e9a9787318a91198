using UnityEngine;

public class ResetTimescale : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Restores normal speed even if an earlier scene left the game paused or slowed.
		Time.timeScale = 1f;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
