/*
 * Waits NURSE_ANIM_TIME, slides the nurse to a fixed local position over 0.4 seconds, and then
 * deactivates this object once the move has had time to finish.
 */
using UnityEngine;
using System.Collections;

public class NurseStory : MonoBehaviour {
public GameObject nurse;
	// Use this for initialization
	void Start () {
		StartCoroutine (NurseGoingBackE ());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator NurseGoingBackE()
	{
		yield return new WaitForSeconds (MyConstants.NURSE_ANIM_TIME);
		iTween.MoveTo(nurse.gameObject, iTween.Hash("position",new Vector3(384f,-363,0),"time",0.4,"islocal",true,"easetype",iTween.EaseType.linear));
		yield return new WaitForSeconds (0.4f);
		gameObject.SetActive (false);
	}
}
