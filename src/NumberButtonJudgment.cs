/*
 * Digit button for typing a stage number. Each click appends its digit to the shared
 * ScenesCounts.ScenesNumber and clamps the result to 1..MaxNumber. It then copies the number into
 * the start button's nextLevel and the on-screen text.
 */
using UnityEngine;

public class NumberButtonJudgment : MonoBehaviour {

	public GUITexture Ui;
	public GUIText No;
	public AudioSourceSE SE;

	public GameStartUiSizeSet GS;

	public int Number;
	public int pushButtonNumber;

	private Vector3 pos;

	// Use this for initialization
	void Start ()
	{
		pos = new Vector3(transform.position.x,transform.position.y,transform.position.z);
		
		Ui.pixelInset = new Rect(Screen.width, Screen.height, -Screen.width,-Screen.height);
	}
	
	void Update ()
	{
		Ui.pixelInset = new Rect(Screen.width,Screen.height,-Screen.width,-Screen.height);

	}

	void OnMouseDown(){

		SE.SEVolReset = true;
		SE.SENumber (Number);

		if(ScenesCounts.startInput == false){

			// Appending shifts the number one decimal place, e.g. 12 then digit 3 gives 123, and
			// 99 then 9 gives 999, clamped to 500.
			ScenesCounts.ScenesNumber *=10;

			ScenesCounts.ScenesNumber += pushButtonNumber;

		}
		// After NumberReset sets both flags, the first nonzero digit replaces the number and
		// clears them; a leading zero changes nothing.
		if(pushButtonNumber != 0 && ScenesCounts.startInput && ScenesCounts.resetInput)
		{
			ScenesCounts.ScenesNumber = pushButtonNumber;
			ScenesCounts.resetInput = false;
			ScenesCounts.startInput = false;
		}

		ScenesValueSet ();
	}

	void ScenesValueSet () {

		if(ScenesCounts.ScenesNumber <= 0){
			
			ScenesCounts.ScenesNumber = 1;
		}
		
		else if(ScenesCounts.ScenesNumber >= ScenesCounts.MaxNumber){
			
			ScenesCounts.ScenesNumber = ScenesCounts.MaxNumber;
		}

		// While startInput is still set, the text stays blank as NumberReset left it.
		if(ScenesCounts.startInput == false){

			GS.nextLevel = "STAGE_" + ScenesCounts.ScenesNumber;

			No.guiText.text = ScenesCounts.ScenesNumber.ToString ();
		}

	}

	void OnMouseEnter () {
		
		transform.position = new Vector3 (transform.position.x + 0.005f, transform.position.y -0.005f, transform.position.z);
	}
	
	void OnMouseExit () {
		transform.position = pos;
	}


}
