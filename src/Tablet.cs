/*
 * Each physics step sets the rigidbody's velocity from the CnControls axes scaled by Speed. Once
 * the object passes world y 26.5, it calls MiniGame2Manager.Complete and stops reading input.
 * Touching an object tagged "PipeCollider", by collision or by trigger, tints the sprite red, and
 * leaving it restores white.
 */
using UnityEngine;

public class Tablet : MonoBehaviour 
{
public Rigidbody2D _rigidbody2D;
public float Speed;
private float movex;
private float movey;
private SpriteRenderer srOfTablet;
private MiniGame2Manager _miniGame2Manager;
private bool cleardLevel;
	// Use this for initialization
	void Start () 
	{
		_rigidbody2D = GetComponent<Rigidbody2D>();
		srOfTablet = GetComponent<SpriteRenderer> ();
		_miniGame2Manager = FindObjectOfType<MiniGame2Manager> ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	void FixedUpdate()
	{
		if(!cleardLevel)
		{
		// Get input from the keyboard
		movex = CnControls.CnInputManager.GetAxis("Horizontal");
		movey = CnControls.CnInputManager.GetAxis("Vertical");
		// Move the character using velocity
		GetComponent<Rigidbody2D>().velocity = new Vector2(movex * Speed, movey * Speed);
		}
		// The cleardLevel guard means Complete is called once, not again on every later step above
		// the line.
		if(transform.position.y > 26.5 && !cleardLevel)
		{
			cleardLevel = true;
			_miniGame2Manager.Complete();
		}
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if(other.gameObject.tag == "PipeCollider")
		{
			srOfTablet.color = new Color(1, 0, 0);
		}
	}

	void OnCollisionExit2D(Collision2D other)
	{
		if(other.gameObject.tag == "PipeCollider")
		{
			srOfTablet.color = new Color(1, 1, 1);
		}
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == "PipeCollider")
		{
			Debug.Log("Collided with Pipe");
			srOfTablet.color = new Color(1, 0, 0);
		}
	}

	void OnTriggerExit2D(Collider2D other)
	{
		if(other.gameObject.tag == "PipeCollider")
		{
			Debug.Log("exit");
			srOfTablet.color = new Color(1, 1, 1);
		}
	}
}
