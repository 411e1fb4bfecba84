/*
 * Shuffles the glasses by swapping the positions of random pairs. SwitchGlass draws two different
 * indices from numberList, parking each one in deletedList so the second draw cannot repeat the
 * first. GlassAnimationE returns them to the pool with ResetArray and tweens the two glasses into
 * each other's places. It then chains the next SwitchGlass until switchCount reaches maxSwitch.
 * Key A starts a switch and key S refills the pool.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class MiniGame4Manager : MonoBehaviour {
	public GameObject[] glass;

	Vector3 tempPos1;
	Vector3 tempPos2;

	int random1;
	int random2;

	/// <summary>
	/// These hold indices into glass: numberList has those still free to draw in this switch, and
	/// deletedList has those drawn until ResetArray moves them back.
	/// </summary>
	List<int> numberList = new List<int>();
	List<int> deletedList = new List<int>();

	int switchCount;
	public int maxSwitch = 15;

	public float animTime = 0.3f;
	float initialAnimTime;
	int randomItem1;
	int randomItem2;
	// Use this for initialization
	void Start () 
	{
		initialAnimTime = animTime;
		for (int a = 0; a < glass.Length; a++) 
		{
			// Inserting at the current end is an append, so the list becomes 0 to glass.Length-1.
			numberList.Insert(a,a);
		}
	}

	// Update is called once per frame
	void Update () {
		if (Input.GetKeyDown (KeyCode.A)) 
		{
			SwitchGlass();
		}
		if (Input.GetKeyDown (KeyCode.S)) 
		{
			ResetArray();
		}
	}

	void ResetArray()
	{
		for(int a = 0; a < deletedList.Count; a++)
		{
			numberList.Add(deletedList[a]);
		}
		deletedList.Clear ();
	}

	void SwitchGlass()
	{
		// At least two entries are needed. With exactly two, the second draw is forced.
		random1 = Random.Range (0, numberList.Count);
		randomItem1 = numberList [random1];
		Debug.Log("Random Get : " + random1 + " and the value at this index is: " + numberList [random1]); 
		deletedList.Add (randomItem1);
		numberList.RemoveAt (random1);

		random2 = Random.Range (0, numberList.Count);
		randomItem2 = numberList [random2];
		Debug.Log("Random Get : " + random2 + " and the value at this index is: " + numberList [random2]);
		deletedList.Add (numberList[random2]);
		numberList.RemoveAt(random2);

		StartCoroutine (GlassAnimationE());
	}

	IEnumerator GlassAnimationE()
	{
		// It is reset each time so the distance scaling does not compound across switches.
		animTime = initialAnimTime;
		tempPos1 = glass [randomItem1].transform.localPosition;
		tempPos2 = glass [randomItem2].transform.localPosition;
		float diff = Mathf.Abs (tempPos1.x- tempPos2.x);
		// For example, a base of 0.3 with glasses 2 units apart in x gives 0.6 seconds.
		animTime = animTime * diff;
		yield return new WaitForSeconds (0.1f);
		ResetArray();
		// The first glass goes to z 1 and shrinks while the second goes to z -1 and grows, so they
		// pass at different depths.
		iTween.MoveTo(glass[randomItem1].gameObject, iTween.Hash("position",new Vector3(glass [randomItem2].gameObject.transform.localPosition.x, glass [randomItem2].gameObject.transform.localPosition.y, 1),"time",animTime,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(glass[randomItem1].gameObject, iTween.Hash("scale",new Vector3(0.6f,0.6f,0.6f),"time",(animTime/2),"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(glass[randomItem1].gameObject, iTween.Hash("scale",new Vector3(1f,1f,1f),"time",(animTime/2),"islocal",true,"delay",(animTime/2),"easetype",iTween.EaseType.linear));

		iTween.MoveTo(glass[randomItem2].gameObject, iTween.Hash("position",new Vector3(tempPos1.x, tempPos1.y,-1),"time",animTime,"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(glass[randomItem2].gameObject, iTween.Hash("scale",new Vector3(1.4f,1.4f,1.4f),"time",(animTime/2),"islocal",true,"easetype",iTween.EaseType.linear));
		iTween.ScaleTo(glass[randomItem2].gameObject, iTween.Hash("scale",new Vector3(1f,1f,1f),"time",(animTime/2),"islocal",true,"delay",(animTime/2),"easetype",iTween.EaseType.linear));

		yield return new		WaitForSeconds(animTime);
		yield return new WaitForSeconds (0.05f);
		switchCount ++;
		// The next SwitchGlass runs its coroutine up to the 0.1 second wait, so the z reset below
		// lands before the new moves begin.
		if (switchCount < maxSwitch) 
		{
			SwitchGlass();
		}
		for(int a = 0; a < glass.Length; a++)
		{
			glass[a].transform.localPosition = new Vector3(glass[a].transform.localPosition.x,glass[a].transform.localPosition.y,0);
		}
	}
}
