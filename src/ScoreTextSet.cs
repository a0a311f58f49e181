/*
 * Loads saved data and writes stage numbers 1 to MaxNumber into this text. For each cleared stage
 * it adds CLEAR and its time to two side columns, or blank lines otherwise. Holding the left or
 * right mouse button scrolls the list between fixed heights.
 */
using UnityEngine;

public class ScoreTextSet : MonoBehaviour {

	public GameObject ClearObj;
	public GameObject TimeObj;

	bool[] stageClear = new bool[501];

	int[] StageTime = new int[501];

	[HideInInspector]
	public bool ScrollFlag = true;

	// Use this for initialization
	void Start () {
	
		SaveLoad.Load ();

		for(int c= 0; c < 501; c++)
		{
			stageClear[c] = SaveLoad.Data.setting.stageClearFlag [c];
			// The saved value is seconds remaining, so 60 minus it is the time taken, e.g. 35 left
			// shows 25.
			StageTime[c] = 60 - SaveLoad.Data.setting.ScoreTime [c];
		}
		// Index 0 is skipped, and the 501-entry arrays make 500 the last index read.
		for (int i = 1; i <= ScenesCounts.MaxNumber; i++) {
			
			guiText.text = guiText.text + i + "\n";
			
			if(stageClear[i]){
				
				ClearObj.guiText.text = ClearObj.guiText.text + "CLEAR" + "\n";
				TimeObj.guiText.text = TimeObj.guiText.text + StageTime[i] + "\n";
			}
			else{
				
				ClearObj.guiText.text = ClearObj.guiText.text + "" + "\n";
				TimeObj.guiText.text = TimeObj.guiText.text +  "" + "\n";
			}
		}
	}
	
	// Update is called once per frame
	void Update () {

		if (ScrollFlag) {

			Scroll();
		}
	}

	void Scroll () {

		if (Input.GetMouseButton (0)) {
			if(transform.position.y< 25.1){
				transform.position += new Vector3 (0, 0.08f, 0);
			}

			else{
				transform.position = new Vector3(0.6f,25.1f,0);
			}
		}
		
		else if (Input.GetMouseButton (1)) {
			if(transform.position.y > 0.9){
				transform.position += new Vector3 (0, -0.08f, 0);
			}
			
			else{
				transform.position = new Vector3(0.6f,0.9f,0);
			}
		}
	}
}
