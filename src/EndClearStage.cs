/*
 * Handles reaching the goal. The first time the player enters this trigger, it checks that the
 * failure object is hidden and StopFlag is still set. It then plays the clear music, shows the
 * finish object and hides the on-screen controls. It saves the clear and the best remaining time,
 * then shows the result UI one second later.
 */
using UnityEngine;
using System.Collections;

public class EndClearStage : MonoBehaviour {

	[SceneName]
	public string nextLevel;

	public GameObject Ui;

	GameObject SmartUI;
	
	public GameObject Finish;
	public GameObject Faired;

	public BgmChangeAndVolumeUp BGM;
	public AudioSourceSE SE;

	TimeRimit TR;
	
	bool oneBGMFlag = true;

	[HideInInspector]
	public bool StopFlag = true;
	// Use this for initialization
	void Start () {
	
		SmartUI = GameObject.FindGameObjectWithTag ("SmartGUI");
		SE = GameObject.Find ("SE").GetComponent <AudioSourceSE>();
		TR = GameObject.Find ("TimeRimit").GetComponent <TimeRimit>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	//当たり判定
	void OnTriggerEnter2D(Collider2D other){
		
		// oneBGMFlag limits this to one clear; UiSizeSet clears StopFlag when a result button is
		// clicked.
		if(other.tag == "Player" && oneBGMFlag && !Faired.activeSelf&& StopFlag)
		{
			BGM.PlayBGM01();

			SE.SEVolReset = true;

			Finish.SetActive (true);
			SmartUI.SetActive (false);
			
			oneBGMFlag = false;

			StartCoroutine(LoadUI());
		}
	}
	
	IEnumerator LoadUI() {

		ClearFlagSave ();

		yield return new WaitForSeconds(1);

		Ui.SetActive (true);
		
	}

	void ClearFlagSave(){

		// Keyed by the scene's build index; the best score is the highest remaining time, so a
		// stored 20 is replaced when 35 seconds remain.
		SaveLoad.Data.setting.stageClearFlag [Application.loadedLevel] = true;

		if(SaveLoad.Data.setting.ScoreTime [Application.loadedLevel] < TR.remainingTime)
		{
			SaveLoad.Data.setting.ScoreTime [Application.loadedLevel] = TR.remainingTime;
		}

		SaveLoad.Save();
	}
}
