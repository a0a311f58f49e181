using UnityEngine;

public class SetFullScreen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Space toggles full screen. The else-if means one press flips it once.
		if (Input.GetKeyDown(KeyCode.Space) && Screen.fullScreen == false)
		{
		Screen.fullScreen = true;
		}
		else if(Input.GetKeyDown(KeyCode.Space) && Screen.fullScreen == true)
		{
		Screen.fullScreen = false;
		}
	}
}
