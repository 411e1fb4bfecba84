/*
 * Each frame turns one array by +angle and the other by -angle around z, at 10 degrees per second
 * whatever the frame rate.
 */
using UnityEngine;

public class SpriteMaskExample06Rotator:MonoBehaviour
{	
	public Transform[] clockwise;
	public Transform[] counterclockwise;
	
	void Update ()
	{
		float angles = Time.deltaTime * 10;
		for( int i = 0; i < clockwise.Length; ++i )
		{
			clockwise[i].Rotate( 0, 0, angles );
		}
		for( int i = 0; i < counterclockwise.Length; ++i )
		{
			counterclockwise[i].Rotate( 0, 0, -angles );
		}
	}
} // SpriteMaskExample06Rotator
