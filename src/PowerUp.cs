/*
 * Spins the object about its z axis at rotationSpeed degrees per second, direction flipped when
 * reverse is set.
 */
using UnityEngine;

public class PowerUp : MonoBehaviour
{
	public bool reverse;
	public float rotationSpeed = 99f;
	void Update () {
		if (reverse){
			transform.Rotate(Vector3.back*Time.deltaTime*rotationSpeed);
		}
		else
		{
			transform.Rotate (Vector3.forward * Time.deltaTime * rotationSpeed);
		}
	}
}
