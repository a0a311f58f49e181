/*
 * Result-screen button. At start it picks its target stage from its object name and shows the
 * current stage number. A click stops the timer, the clear trigger and stage rotation, plays its
 * sound, and loads STAGE_ plus ScenesNumber one second later.
 */
using UnityEngine;
using System.Collections;

public class UiSizeSet : MonoBehaviour {

	// Use this for initialization
	public GUITexture Ui;
	public CameraStageAngle Csa;
	public AudioSourceSE SE;

	TimeRimit TR;
	EndClearStage ECS;

	GameObject StageNumber;
	private Vector3 pos;

	public int Number;
	bool mouseStopFlag = false;

	[SceneName]
	public string nextLevel;

	public int ScenesNumber;

	void Start ()
	{
		pos = new Vector3(transform.position.x,transform.position.y,transform.position.z);
		
		Ui.pixelInset = new Rect(Screen.width, Screen.height, -Screen.width,-Screen.height);

		TR = GameObject.FindGameObjectWithTag ("Time").GetComponent<TimeRimit>();
		ECS = GameObject.FindGameObjectWithTag ("Finish").GetComponent<EndClearStage>();
		
		StageNumber = GameObject.Find ("Stage Text");
		
		Setting ();
	}
	
	
	void Update ()
	{
		Ui.pixelInset = new Rect(Screen.width,Screen.height,-Screen.width,-Screen.height);	
		
		// Reapplied each frame after a click, so rotation stays off even after OnMouseExit turns
		// it back on.
		if(mouseStopFlag){

			Csa.mouseAngleFlag = false;
		}
	}
	
	//マウスセット
	
	void OnMouseDown(){

		SE.SEVolReset = true;

		mouseStopFlag = true;

		SE.SENumber (Number);

		StartCoroutine (LoadNextLevel ());

		TR.StopTimeFlag = false;
		ECS.StopFlag = false;

	}
	
	void OnMouseEnter () {
		
		// Rotation is stopped while hovered, since the same mouse buttons that click this button
		// also spin the stage.
		Csa.mouseAngleFlag = false;

		transform.position = new Vector3 (transform.position.x + 0.005f, transform.position.y -0.005f, transform.position.z);
	}
	
	void OnMouseExit () {
		
		Csa.mouseAngleFlag = true;

		transform.position = pos;
	}
	
	IEnumerator LoadNextLevel() {
		yield return new WaitForSeconds(1);

		Application.LoadLevel ("STAGE_" + ScenesNumber);

	}
	
	#region  汎用性の設定
	/// <summary>
	/// Other names keep the inspector value; at build index 4, OnceAgain targets STAGE_4, NextStage
	/// STAGE_5 and TitelBack STAGE_0.
	/// </summary>
	void Setting () {
		
		if(gameObject.name == "TitelBack"){
			
			ScenesNumber = 0;
		}
		
		if(gameObject.name == "OnceAgain"){
			
			ScenesNumber = Application.loadedLevel;
		}
		
		if(gameObject.name == "NextStage"){
			
			ScenesNumber = Application.loadedLevel + 1;
		}
		
		StageNumber.guiText.text = "Stage" + Application.loadedLevel;
		

	}
	#endregion
}
