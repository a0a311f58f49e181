/*
 * Clear button for stage-number entry. A click sets both entry flags, resets ScenesNumber to 1 and
 * points the start button at STAGE_1. It also blanks the display so the next digit begins a new
 * number.
 */
using UnityEngine;

public class NumberReset : MonoBehaviour {

	public GUITexture Ui;
	public GUIText No;
	public AudioSourceSE SE;
	public GameStartUiSizeSet GS;
	public int Number;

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

		// These flags make NumberButtonJudgment's next nonzero digit replace the number instead of
		// appending to it.
		ScenesCounts.startInput = true;
		ScenesCounts.resetInput = true;

		ScenesCounts.ScenesNumber = 1;

		GS.nextLevel = "STAGE_" + ScenesCounts.ScenesNumber;
		
		No.guiText.text = null;
		
	}


	void OnMouseEnter () {
		
		transform.position = new Vector3 (transform.position.x + 0.005f, transform.position.y -0.005f, transform.position.z);
	}
	
	void OnMouseExit () {
		transform.position = pos;
	}
	
}
