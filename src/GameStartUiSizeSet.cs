/*
 * Start button that plays its sound on click and loads the scene named in nextLevel one second
 * later. It stretches its texture over the screen every frame and shifts slightly while hovered.
 */
using UnityEngine;
using System.Collections;

public class GameStartUiSizeSet : MonoBehaviour {
	
	public GUITexture Ui;
	public AudioSourceSE SE;
	public int Number;

	[SceneName]
	public string nextLevel; //飛ぶ先
	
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

		// nextLevel is read after the delay, so the stage-select buttons that rewrite it decide
		// the target.
		Application.LoadLevel (nextLevel);
	}
}
