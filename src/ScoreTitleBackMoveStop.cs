using UnityEngine;

public class ScoreTitleBackMoveStop : MonoBehaviour {

	public ScoreTextSet ST;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Pauses scrolling while hovered, so clicking this button does not move the list.
	/// </summary>
	void OnMouseEnter () {

		ST.ScrollFlag = false;
	}
	
	void OnMouseExit () {

		ST.ScrollFlag = true;
	}
}
