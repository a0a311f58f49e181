/*
 * Up/down button for the stage number. At start it shows the shared ScenesNumber and points the
 * start button at that stage. Each click adds or subtracts NumberUpDownSet depending on
 * NumberButton and clamps to 1..MaxNumber. It then refreshes both the start button's target and
 * the text.
 */
using UnityEngine;

public class SwitchButtonUI : MonoBehaviour {

	public GUITexture Ui;
	public GUIText No;
	public AudioSourceSE SE;

	public GameStartUiSizeSet GS;
	public int Number;

	public int NumberUpDownSet;

	public bool NumberButton;
	private Vector3 pos;
	
	// Use this for initialization
	void Start ()
	{
		pos = new Vector3(transform.position.x,transform.position.y,transform.position.z);
		
		Ui.pixelInset = new Rect(Screen.width, Screen.height, -Screen.width,-Screen.height);

		GS.nextLevel = "STAGE_" + ScenesCounts.ScenesNumber;

		No.guiText.text = ScenesCounts.ScenesNumber.ToString ();
	}
	
	void Update ()
	{
		Ui.pixelInset = new Rect(Screen.width,Screen.height,-Screen.width,-Screen.height);
	}
	
	void OnMouseDown(){

		SE.SEVolReset = true;
		SE.SENumber (Number);

		// Clearing startInput ends a pending reset, so later digit presses append to this number.
		ScenesCounts.startInput = false;

		ScenesValueSet ();
	}

	void ScenesValueSet () {

		// Only an in-range number is changed: 498 plus 5 gives 503, clamped to 500, and 3 minus 5
		// gives -2, raised to 1.
		if(ScenesCounts.ScenesNumber >= 1 &&  ScenesCounts.ScenesNumber <= ScenesCounts.MaxNumber) {
	
		if(NumberButton){
			
			ScenesCounts.ScenesNumber += NumberUpDownSet;
		}

		else if(!NumberButton){
			
			ScenesCounts.ScenesNumber -= NumberUpDownSet;
		}

		if(ScenesCounts.ScenesNumber <= 0){

			ScenesCounts.ScenesNumber = 1;
		}

		else if(ScenesCounts.ScenesNumber >= ScenesCounts.MaxNumber){

			ScenesCounts.ScenesNumber = ScenesCounts.MaxNumber;
		}

		}


		// The target and text are refreshed on every click, including when the number was out of
		// range.
		GS.nextLevel = "STAGE_" + ScenesCounts.ScenesNumber;
		No.guiText.text = ScenesCounts.ScenesNumber.ToString ();

	}
	
	void OnMouseEnter () {
		
		transform.position = new Vector3 (transform.position.x + 0.005f, transform.position.y -0.005f, transform.position.z);
	}
	
	void OnMouseExit () {
		transform.position = pos;
	}


}
