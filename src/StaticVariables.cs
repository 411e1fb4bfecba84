/*
 * Holds game state as static fields that persist across scenes. These are per-play flags, counters
 * and alpha values, plus fixed six-entry per-level tables for coins and hearts. Other scripts such
 * as StoryScript read them. ResetVariables restores the per-play fields to their starting values,
 * and resetGamePlay2Var restores only the eye and shower subset. The MonoBehaviour itself keeps no
 * instance state.
 */
using UnityEngine;

public class StaticVariables : MonoBehaviour
{
	public static bool dropperCollide = false;
	public static bool isInjectionHandle = false;
	public static float CottonAlpha = 1f;
	public static int StichesCount = 0;
	public static int ScrewCount = 0;
	public static bool rightSwelling = false;
	public static bool leftSwelling = false;
	// Check Eyes are done or not
	public static int EyeGlassTestNo = 4;
	public static bool LeftEyeTest = false;
	public static bool RightEyeTest = false;

	public static bool RightEyeTreated = false;
	public static bool LeftEyeTreated = false;
	//GamePlay2
	public static float ShowerAlpha = 1f;
	public static float EyeLayerAlpha = 1f;
	public static bool EyeStretchDone = false;
	public static bool EyeDirt1 = false;
	public static bool EyeDirt2 = false;
	public static bool DirtAttachToTweezer = false;
	public static int HeadCollisionCount = 0;
	// GamePlay 3 
	public static bool SkinPlucked = false;
	// GamePlay 4
	public static int BrainInCount = 0;
	public static bool StitchDone = false;
	/// <summary>
	/// StoryScript builds sprite paths and the scene name from this value; with the default 5 it
	/// loads "GamePlay5". The six-entry tables below have indices 0 to 5.
	/// </summary>
	public static int LevelSelect = 5;

	/// <summary>
	/// The first three levels list zero coins here, unlike the later ones.
	/// </summary>
	public static int[] NoOfCoinsForEachLevel = {
		0,
		0,
		0,
		1000,
		1600,
		2000
	};

	public static int[] NoOfHeartsForEachLevel = {
		0,
		0,
		0,
		5,
		8,
		10
	};

	public static int[] CoinsEarnedInEachLevel = {
		200,
		250,
		280,
		300,
		330,
		360
	};

	/// <summary>
	/// Zero-filled six-entry arrays that neither reset method clears.
	/// </summary>
	public static int[] LevelUnlockedPreviously = new int[6];
	public static int[] LevelPlayedPreviously = new int[6];
	public static int starCount = 3;

	/// <summary>
	/// A field distinct from CottonAlpha, since C# names are case-sensitive; ResetVariables sets
	/// both to 1.
	/// </summary>
	public static float cottonAlpha = 1f;
	public static int clipCountHeart = 0;
	public static int scissorCount = 0;
	public static int shockCount = 0;
	/// <summary>
	/// Starts at 1, and resets to 1, unlike the other counters, which start and reset at 0.
	/// </summary>
	public static int StitchCount = 1;

	public static int clipCountKidney = 0;
	public static int stickCountKidney = 0;
	public static float stoneAlpha1 = 1f;
	public static float stoneAlpha2 = 1f;
	public static float stoneAlpha3 = 1f;
	public static float stoneAlpha4 = 1f;
	public static int laserCount = 0;
	public static bool stoneDone1 = false;
	public static bool stoneDone2 = false;
	public static bool stoneDone3 = false;
	public static bool stoneDone4 = false;
	public static bool cluch1Done = false;

	public static float showerImageAlpha = 1f;
	public static int StitchCountZoom = 1;
	public static bool StitchDoneZoom = false;

	/// <summary>
	/// Resets only the eye and shower fields. HeadCollisionCount is left as it is, though
	/// ResetVariables clears it.
	/// </summary>
	public static void resetGamePlay2Var ()
	{	
		EyeStretchDone = false;
		DirtAttachToTweezer = false;
		EyeDirt1 = false;
		EyeDirt2 = false;
		EyeLayerAlpha = 1f;
		ShowerAlpha = 1f;
	}

	/// <summary>
	/// Leaves LevelSelect, EyeGlassTestNo, starCount, the per-level tables and the unlock and
	/// played arrays untouched, so level choice and progress outlast a reset.
	/// </summary>
	public static void ResetVariables ()
	{
		CottonAlpha = 1f;
		dropperCollide = false;
		isInjectionHandle = false;
		StichesCount = 0;
		ScrewCount = 0;
		rightSwelling = false;
		leftSwelling = false;
		// Check Eyes are done or not
		LeftEyeTest = false;
		RightEyeTest = false;
		RightEyeTreated = false;
		LeftEyeTreated = false;
		//GamePlay2
		EyeStretchDone = false;
		EyeDirt1 = false;
		EyeDirt2 = false;
		DirtAttachToTweezer = false;
		ShowerAlpha = 1f;
		EyeLayerAlpha = 1f;
		HeadCollisionCount = 0;
		// GamePlay 3 
		SkinPlucked = false;
		// GamePlay 4
		BrainInCount = 0;
		StitchDone = false;
		isInjectionHandle = false;
		cottonAlpha = 1f;
		clipCountHeart = 0;
		scissorCount = 0;
		shockCount = 0;
		StitchCount = 1;
		StitchDone = false;
		clipCountKidney = 0;
		stickCountKidney = 0;
		stoneAlpha1 = 1f;
		stoneAlpha2 = 1f;
		stoneAlpha3 = 1f;
		stoneAlpha4 = 1f;
		laserCount = 0;

		stoneDone1 = false;
		stoneDone2 = false;
		stoneDone3 = false;
		stoneDone4 = false;
		cluch1Done = false;

		showerImageAlpha = 1f;
		StitchCountZoom = 1;
		StitchDoneZoom = false;
	}

	void Start ()
	{
	}

	void Update ()
	{
	}

}
