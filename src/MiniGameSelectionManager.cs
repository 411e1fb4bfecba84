using UnityEngine;

public class MiniGameSelectionManager : MonoBehaviour
{
	// Use this for initialization
	void Start () 
	{
		FlurryAnalyticsCheck.StartFlurry ("Halloween ER Emer-" + Application.loadedLevelName);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
/// <summary>
/// Ends the analytics session before leaving. scene must name a level that is in the build.
/// </summary>
public void MiniGameSelected(string scene)
{
	FlurryAnalyticsCheck.EndSessionFlurry ();
	Application.LoadLevel (scene);
	Debug.Log ("somethig");
}
}
