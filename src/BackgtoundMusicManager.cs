using UnityEngine;

public class BackgtoundMusicManager : MonoBehaviour {

				  // Use this for initialization
	void Start () {
		// Music 0 (including an unset key) plays; 1 pauses; any other value leaves the source
		// untouched.
		if (PlayerPrefs.GetInt ("Music") == 0)
		    {
			PlayMusic ();
		    }
		if (PlayerPrefs.GetInt ("Music") == 1)
		    {
			StopMusic ();
		    }
		// The music object is shared by the later scenes, which find it by name.
		DontDestroyOnLoad(gameObject);
		// Runs after the music choice, whatever the setting.
		Application.LoadLevel("SplashScreenNew");		
	}
					
				// Update is called once per frame
				void Update () {
					
				}

	public void PlayMusic()
				{
					gameObject.GetComponent<AudioSource>().Play();
				}

	public void StopMusic ()
				{
					gameObject.GetComponent<AudioSource>().Pause ();
				}
}
