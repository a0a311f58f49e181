/*
 * Full-screen toggle: each frame it shows texture A in full screen and B in a window; a click
 * plays its sound and flips Screen.fullScreen.
 */
using UnityEngine;

public class ScreenChange : MonoBehaviour {

	public GUITexture Ui1;
	public GameObject A;
	public GameObject B;
	public AudioSourceSE SE;

	public int Number;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if(Screen.fullScreen == false)
		{
			B.GetComponent<GUITexture>().enabled = true;
			A.GetComponent<GUITexture>().enabled = false;

		}
		else if(Screen.fullScreen == true)
		{
			A.GetComponent<GUITexture>().enabled = true;
			B.GetComponent<GUITexture>().enabled = false;
		}
	}

	void OnMouseDown(){

		SE.SEVolReset = true;
		SE.SENumber (Number);

		// The else-if is reached only when the first test fails, so one click flips the mode once.
		if(Screen.fullScreen == false)
		{
		Screen.fullScreen = true;


		}
		else if(Screen.fullScreen == true)
		{
			Screen.fullScreen = false;
		}
	}


	void OnMouseEnter () {
		

	}
	
	void OnMouseExit () {

	}
}
