/*
 * Plays one of 24 sound effects through the AudioSource on the same object, picked by an index and
 * optionally delayed. audioClipSound stores the index in a field and schedules audioplaysound with
 * Invoke. When it fires, audioplaysound reads that field and plays the matching clip with
 * PlayOneShot, so effects can overlap.
 */
using UnityEngine;

public class SoundEffectPlay : MonoBehaviour
{


    public AudioClip buttonTap;
    public AudioClip ambulanceSiren;
    public AudioClip boneSnap;
    public AudioClip finishToolParticle;
    public AudioClip currentLaser;
    public AudioClip dropper;
    public AudioClip heartBeat;
    public AudioClip laser;
    public AudioClip levelFailed;
    public AudioClip levelSuccess;
    public AudioClip oitment;
    public AudioClip tube;
    public AudioClip plier;
    public AudioClip screw;
    public AudioClip spray;
    public AudioClip StageClear;
    public AudioClip sticthes;
    public AudioClip tissue;
    public AudioClip trimmer;
    public AudioClip grander;
    public AudioClip injection;
    public AudioClip scissor;
    public AudioClip swoop;
    public AudioClip EyeLens;

    /// <summary>
    /// Shared between the scheduling call and the delayed playback, so a second call made before an
    /// earlier delay fires replaces it, and both pending playbacks use the later index.
    /// </summary>
    int number;




	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    //sound effects

    public void audioClipSound(int no,float delay = 0f)
    {
        // For example, audioClipSound(8, 1.5f) stores 8 and plays levelFailed 1.5 s later.
        number = no;


        Invoke("audioplaysound",delay);
       
        
    }

    /// <summary>
    /// Maps 0 to 23 onto the clip fields in their declared order; any other index plays nothing.
    /// </summary>
    public void audioplaysound()
    {
        if (number == 0)
        {
            // PlayOneShot does not stop a sound already playing on this source, so rapid taps
            // layer.
            GetComponent<AudioSource>().PlayOneShot(buttonTap);

        }
        else if (number == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(ambulanceSiren);

        }
        else if (number == 2)
        {
            GetComponent<AudioSource>().PlayOneShot(boneSnap);
        }
        else if (number == 3)
        {
            GetComponent<AudioSource>().PlayOneShot(finishToolParticle);
        }
        else if (number == 4)
        {
            GetComponent<AudioSource>().PlayOneShot(currentLaser);
        }
        else if (number == 5)
        {
            GetComponent<AudioSource>().PlayOneShot(dropper);
        }
        else if (number == 6)
        {
            GetComponent<AudioSource>().PlayOneShot(heartBeat);
        }
        else if (number == 7)
        {
            GetComponent<AudioSource>().PlayOneShot(laser);
        }
        else if (number == 8)
        {

            GetComponent<AudioSource>().PlayOneShot(levelFailed);


        }
        else if (number == 9)
        {
            GetComponent<AudioSource>().PlayOneShot(levelSuccess);


        }
        else if (number == 10)
        {
            GetComponent<AudioSource>().PlayOneShot(oitment);
        }
        else if (number == 11)
        {
            GetComponent<AudioSource>().PlayOneShot(tube);
        }
        else if (number == 12)
        {
            GetComponent<AudioSource>().PlayOneShot(plier);
        }
        else if (number == 13)
        {

            GetComponent<AudioSource>().PlayOneShot(screw);
        }
        else if (number == 14)
        {
            GetComponent<AudioSource>().PlayOneShot(spray);
        }
        else if (number == 15)
        {
            GetComponent<AudioSource>().PlayOneShot(StageClear);
        }
        else if (number == 16)
        {
            GetComponent<AudioSource>().PlayOneShot(sticthes);
        }
        else if (number == 17)
        {
            GetComponent<AudioSource>().PlayOneShot(tissue);
        }
        else if (number == 18)
        {
            GetComponent<AudioSource>().PlayOneShot(trimmer);
        }
        else if (number == 19)
        {
            GetComponent<AudioSource>().PlayOneShot(grander);
        }
        else if (number == 20)
        {
            GetComponent<AudioSource>().PlayOneShot(injection);
        }
        else if (number == 21)
        {
            GetComponent<AudioSource>().PlayOneShot(scissor);
        }
        else if (number == 22)
        {
            GetComponent<AudioSource>().PlayOneShot(swoop);
        }
        else if (number == 23)
        {
            GetComponent<AudioSource>().PlayOneShot(EyeLens);
        }

    }
    
}
