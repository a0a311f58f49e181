using UnityEngine;

public class PlayerBoundSE : MonoBehaviour {

	public AudioSourceSE SE;

	float boundTime;

	// Update is called once per frame
	void Update () {
	
		// Grows by two per second since the last bounce.
		boundTime += Time.deltaTime * 2;

	}


	void OnCollisionEnter2D () {

		// Silent once SEVolReset is set, and the timer resets after each sound.
		if(!SE.SEVolReset){

		SE.BoundSE(boundTime);

		boundTime = 0;
		}
	}
}
