using UnityEngine;

/// <summary>
/// Saved progress helpers over PlayerPrefs; a bool is kept as the int 1 (true) or 0 (false).
/// </summary>
public static class MyUtils
{
	public static void SetBool (string key, bool value)
	{
		PlayerPrefs.SetInt (key, value ? 1 : 0);
	}

	public static bool GetBool (string key)
	{
		return PlayerPrefs.GetInt (key) == 1;
	}

	public static void SetInt (string key, int value)
	{
		PlayerPrefs.SetInt (key, value);
	}

	public static int GetInt (string key)
	{
		return PlayerPrefs.GetInt (key);
	}
}
