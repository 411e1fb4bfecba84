/*
 * Swings the target around its start position by sin(time) times (max - min). It ranges from base
 * minus that span to base plus it, not between min and max.
 */
using UnityEngine;

public class SpriteMaskExample06Translator:MonoBehaviour
{	
	public Transform target;
	public Vector2	min;
	public Vector2	max;

	private Vector2 basePosition;
	private Vector2 deltaPosition;
	
	void Start()
	{
		basePosition = target.localPosition;
		deltaPosition = max-min;
	}
	
	void Update ()
	{
		float percent = Mathf.Sin( Time.time );
		Vector2 translate =  deltaPosition;
		translate.Scale( new Vector2( percent, percent) );
		target.localPosition = basePosition + translate;
	}
} // SpriteMaskExample06Translator
