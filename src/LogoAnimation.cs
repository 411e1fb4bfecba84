/*
 * Makes this object's sprite pulse by stepping its alpha up and down by 0.1 every 0.03s. isLight
 * records the direction: false while brightening, true while dimming.
 */
using UnityEngine;

public class LogoAnimation : MonoBehaviour {
    private bool isLight;
    private float alpha;

    // Use this for initialization
    void Start () {
        InvokeRepeating("LogoAnimationStart",.03f,.03f);
    }
	
	// Update is called once per frame
	void Update () {
	}

    public void LogoAnimationStart()
    {
        // The colour is set before the step, so the first tick draws alpha 0.
        if (!isLight)
        {
            if (alpha < 1)
            {
                gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
                alpha = alpha + .1f;
                // Once alpha passes 1, the next tick starts dimming from that value.
                if (alpha > 1)
                {
                    isLight = true;
                }
            }
        }
        else if (isLight && alpha > 0)
        {
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1, 1, 1, alpha);
            alpha = alpha - .1f;
            // Once alpha drops below 0, the next tick starts brightening again.
            if (alpha < 0)
            {
                isLight = false;
            }
        }
    }
}
