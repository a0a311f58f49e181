/*
 * Plays one-shot sound effects through the AudioSource fetched in Awake: a bounce clip at a volume
 * the caller passes in, and four numbered clips at full volume.
 */
using UnityEngine;

//-------------------------Component->Sound->AudioSourceは必ず設定すること-------------------------//

public class AudioSourceSE : MonoBehaviour
{

    [SerializeField]
    AudioClip BoundBall;
    
    [SerializeField]
    AudioClip SE01;

    [SerializeField]
    AudioClip SE02;

    [SerializeField]
    AudioClip SE03;

    [SerializeField]
    AudioClip SE04;



    
    AudioSource audioSource;

    [HideInInspector]
    public bool SEVolReset = false ;

    void Awake()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public void BoundSE(float boundTime)
    {
        // boundTime is used directly as the volume, so 0.3 plays the bounce at 30 percent.
        audio.volume = boundTime;

        PlayVoice(BoundBall);
    }

    public void SENumber(int Number)
    {
        audio.volume = 1;

        // Numbers 0 to 3 pick SE01 to SE04. Any other number plays nothing, but the volume has
        // already been reset to 1.
        switch(Number)
        {
            case 0:
                PlayVoice(SE01);
                break;

            case 1:
                PlayVoice(SE02);
                break;

            case 2:
                PlayVoice(SE03);
                break;

            case 3:
                PlayVoice(SE04);
                break;
        }
    }

    public void SEButtonScene()
    {
     
    }

    void PlayVoice(AudioClip voice)
    {
        audioSource.PlayOneShot(voice);
    }

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

}
