/*
 * Eases the camera toward centring the target, but only while the target's world y is strictly
 * between 0 and 20. It then pins the camera's x at 0, so only vertical movement follows the
 * target.
 */
using UnityEngine;

public class SmoothCamera2D : MonoBehaviour
{
    public Transform target;
    public float dampTime = 0.15f;
    Vector3 velocity = Vector3.zero;

    void Update()
    {
        if (target)
        {
			if (target.position.y > 0f)
			{
				if (target.position.y < 20f) 
				{
					Vector3 point = GetComponent<Camera>().WorldToViewportPoint(target.position);
					// The offset runs from the world point at the viewport centre, taken at the
					// target's depth, to the target itself.
					Vector3 delta = target.position - GetComponent<Camera>().ViewportToWorldPoint(new Vector3(0.5f, 0.5f, point.z));
					Vector3 destination = transform.position + delta;
					transform.position = Vector3.SmoothDamp(transform.position, destination, ref velocity, dampTime);
					transform.position = new Vector3(0f,transform.position.y,transform.position.z);
				}
			}
        }
    }
}
