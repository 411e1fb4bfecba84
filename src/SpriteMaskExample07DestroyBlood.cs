/*
 * Fades the sprite's alpha from 1 to 0 over 3 seconds from Start, then disables itself and
 * destroys its object. At 1.5 seconds, for example, alpha is 0.5.
 */
using UnityEngine;

public class SpriteMaskExample07DestroyBlood:MonoBehaviour
{
	float startTime;
	public SpriteRenderer sr;
	void Start()
	{
		startTime = Time.time;
	}
	
	void Update()
	{
		float percent = (Time.time - startTime)/3;
		if( percent > 1 )
		{
			enabled = false;
			Destroy( gameObject );
		}
		else
		{
			sr.color = new Color( 1, 1, 1, 1-percent );
		}
	}
} // SpriteMaskExample07DestroyBlood
