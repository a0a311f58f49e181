using UnityEngine;

public class ScenesCountJudgment : MonoBehaviour {

	// Use this for initialization
	void Start () {

		// Syncs the stored stage number with this scene's build index.
		ScenesCounts.ScenesNumber = Application.loadedLevel;
	}
	
}
