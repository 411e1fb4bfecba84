/*
 * Loops a light effect on three UI Images every 0.025s: the top light fades in while the side and
 * middle lights fade out together, then all three reset. Start schedules the repeating
 * SideLightStart, and the alpha fields carry the fade between calls.
 */
using UnityEngine;
using UnityEngine.UI;

public class LightsScript : MonoBehaviour {
    private bool isLight;
    private float alpha;

	public GameObject sideLight;
	public GameObject midLight;
	public GameObject topLight;

	float alpha2 = 1;
	// Use this for initialization
	void Start () {
        InvokeRepeating("SideLightStart", .025f, .025f);
    }
	
	// Update is called once per frame
	void Update () {
    }

    public void SideLightStart()
    {
		// alpha climbs from 0 and alpha2 falls from 1 in steps of 0.1, so the two sum to about 1.
		// Once alpha reaches 1, one tick is spent resetting and the cycle repeats.
		if (alpha < 1) {
			topLight.GetComponent<Image> ().color = new Color (1, 1, 1, alpha);
			sideLight.GetComponent<Image> ().color = new Color (1, 1, 1, alpha2);
			midLight.GetComponent<Image> ().color = new Color (1, 1, 1, alpha2);

			alpha = alpha + .1f;
			alpha2 -= .1f;
		} else {
			alpha = 0;
			alpha2 = 1;
		}
    }
}
