/*
 * Clickable title button that plays its sound and, one second later, loads Commentary, Score or
 * STAGE_0 depending on its two flags; hovering nudges it down-right and leaving restores its start
 * position.
 */
using UnityEngine;
using System.Collections;

public class GameCommentarySet : MonoBehaviour {

	public GUITexture Ui;
	public AudioSourceSE SE;

	public int Number;

	public bool commentary;
	public bool Already;
	
	private Vector3 pos;
	
	// Use this for initialization
	void Start ()
	{
		
		pos = new Vector3(transform.position.x,transform.position.y,transform.position.z);
		
		// Starting at the top-right corner with negative size, the inset spans the whole screen;
		// Update repeats this each frame.
		Ui.pixelInset = new Rect(Screen.width, Screen.height, -Screen.width,-Screen.height);
	}
	

	void Update ()
	{
		
		Ui.pixelInset = new Rect(Screen.width,Screen.height,-Screen.width,-Screen.height);	
	}

	//マウスセット
	
	void OnMouseDown(){

		SE.SEVolReset = true;
		SE.SENumber (Number);

		StartCoroutine (LoadNextLevel ());
	}
	
	void OnMouseEnter () {
		
		transform.position = new Vector3 (transform.position.x + 0.005f, transform.position.y -0.005f, transform.position.z);
	}
	
	void OnMouseExit () {
		transform.position = pos;
	}


	IEnumerator LoadNextLevel() {
		yield return new WaitForSeconds(1);

		// commentary takes priority; Already only counts when commentary is false.
		if(commentary){

			Application.LoadLevel ("Commentary");
		}

		else if(!commentary && Already){

			Application.LoadLevel ("Score");
		}

		else{

			Application.LoadLevel ("STAGE_0");
		}

	}

}
