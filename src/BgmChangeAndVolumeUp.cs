/*
 * Switches the background track and fades it in: each Play call stops the current track, sets
 * volTime to zero and starts the new clip, then Update raises the volume until it passes 0.5.
 */
using UnityEngine;

//-------かつ,Component->Sound->AudioSourceは必ず設定すること--------//

public class BgmChangeAndVolumeUp : MonoBehaviour
{
    AudioSource audioSource;

    float volTime;

    [SerializeField]
    AudioClip BGM01;

    [SerializeField]
    AudioClip BGM02;
    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
        VolUp();
	}


    public void PlayBGM01()
    {
        PlayVoice(BGM01);
    }

    public void PlayBGM02()
    {
        PlayVoice(BGM02);
    }

    void PlayVoice(AudioClip voice)
    {
        //pitch==ピッチ

        audioSource.Stop();

        volTime = 0;

        audio.pitch = 1;

        audio.clip = voice;

        audio.Play();
    }

    void VolUp()
    {
        // Volume rises by one frame's time each frame, so it takes about half a second to finish
        // and ends just above 0.5.
        if (volTime <= 0.5)
        {

            volTime += Time.deltaTime;

            audio.volume = volTime;
        }
    }
}
