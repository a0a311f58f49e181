/*
 * Keeps its texture stretched over the screen each frame and shifts 0.005 down-right while
 * hovered, restoring the start position on exit.
 */
using UnityEngine;

public class UiSizeScreenSet : MonoBehaviour {
	
	public GUITexture Ui1;

	private Vector3 pos;
	
	// Use this for initialization
	void Start ()
	{
		pos = new Vector3(transform.position.x,transform.position.y,transform.position.z);
	}
	

	void Update ()
	{
		Ui1.pixelInset = new Rect(Screen.width, Screen.height, -Screen.width,-Screen.height);	
	}
	

	void OnMouseEnter () {
		
		transform.position = new Vector3 (transform.position.x + 0.005f, transform.position.y -0.005f, transform.position.z);
	}
	
	void OnMouseExit () {
		transform.position = pos;
	}
}
