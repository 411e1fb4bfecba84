/*
 * Squash-and-stretch driven by sin(time): x shrinks while y grows by up to 20%, then the reverse,
 * with z scale set to 0.
 */
using UnityEngine;

public class SpriteMaskExample06Scaller:MonoBehaviour
{
	public Transform target;
	
	void Update ()
	{
		float percent = 0.2f*Mathf.Sin( Time.time );
		target.localScale = new Vector3( 1.0f - percent, 1.0f + percent, 0 );
	}
} // SpriteMaskExample06Scaller
