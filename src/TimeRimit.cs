/*
 * Level countdown. Each frame, until the clear text appears or StopTimeFlag is cleared,
 * remainingTime becomes time minus the whole seconds since load. It is shown as text, and in the
 * last 20 seconds the text flashes red and the music speeds up. At zero it plays failure music,
 * shows the failure object, hides the controls and shows the UI after one second.
 */
using UnityEngine;
using System.Collections;

public class TimeRimit : MonoBehaviour {

	public int time = 60;
	/// <summary>
	/// EndClearStage saves this value as the stage's score.
	/// </summary>
	public int remainingTime = 60;

	private float timeColor;

	public GameObject Ui;
	GameObject SmartUI;

	public GameObject ClearText;
	public GameObject Faired;

	public BgmChangeAndVolumeUp BGM;
	public AudioSourceSE SE;

	[HideInInspector]
	public bool StopTimeFlag = true;

	// Use this for initialization
	void Start () {
		
		SmartUI = GameObject.FindGameObjectWithTag ("SmartGUI");
		SE = GameObject.Find ("SE").GetComponent <AudioSourceSE>();
	}
	
	// Update is called once per frame
	void Update () {

		if (ClearText.activeSelf == false && StopTimeFlag) {

			TimeMeasurement ();
		}
	}

	//時間測定
	void TimeMeasurement () {
		
		//現在の秒数を計測。
		remainingTime = time - Mathf.FloorToInt(Time.timeSinceLevelLoad);
		
		//残り時間が0以上だったらテキストとして表示します。
		if(0 <= remainingTime){
			
			TimeColor (remainingTime);
			guiText.text = remainingTime.ToString ();
		}
		
		
		//0になったら失敗表示を出してUIを表示します。
		if (remainingTime == 0) {

			BGM.PlayBGM02();
			
			SE.SEVolReset = true;

			Faired.SetActive (true);
			SmartUI.SetActive (false);

			StartCoroutine(LoadUI());

		}
	}

	IEnumerator LoadUI() {

		yield return new WaitForSeconds(1);
		
		Ui.SetActive (true);
		
	}

	void TimeColor(int time) {

		if (time <= 20) {

			if(time <= 10){

				// Pitch rises to 1.1 at 20 seconds left and to 1.3 at 10.
				BGM.audio.pitch = 1.3f;
			}

			else{
				
				BGM.audio.pitch = 1.1f;
			}

			// Red climbs four units per second and wraps to 0 past 1, so it flashes about four
			// times a second.
			timeColor += Time.deltaTime * 4f;

			if(timeColor > 1.0f) {

				timeColor = 0.0f;		
			}
		}

		guiText.color = new Color (timeColor, 0, 0);
	
	}
}
