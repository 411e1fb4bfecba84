/// <summary>
/// Saved-progress keys and shared settings.
/// </summary>
public static class MyConstants
{
	// Unlock flags of the operation levels; the first is saved as unlocked by the main menu.
	public const string GAMEPLAY_1 = "GAMEPLAY_1";
	public const string GAMEPLAY_2 = "GAMEPLAY_2";
	public const string GAMEPLAY_3 = "GAMEPLAY_3";
	public const string GAMEPLAY_4 = "GAMEPLAY_4";
	public const string GAMEPLAY_5 = "GAMEPLAY_5";
	public const string GAMEPLAY_6 = "GAMEPLAY_6";

	// Unlock flags of the mini-games, saved when a level is completed.
	public const string MINI_GAME_1 = "MINI_GAME_1";
	public const string MINI_GAME_2 = "MINI_GAME_2";
	public const string MINI_GAME_3 = "MINI_GAME_3";
	public const string MINI_GAME_4 = "MINI_GAME_4";
	public const string MINI_GAME_5 = "MINI_GAME_5";

	public const string SELECTED_LEVEL = "SELECTED_LEVEL";
	public const string SELECTED_CHARACTER = "SELECTED_CHARACTER";
	public const string LEVEL = "LEVEL";

	/// <summary>Seconds the nurse's intro plays before a mini-game starts.</summary>
	public const float NURSE_ANIM_TIME = 3f;

	public const string MORE_GAMES_URL = "https://play.google.com/store/apps/developer?id=Example+Studio+-+Kids+Learning+Apps";
	public const string RATE_APP_URL = "https://play.google.com/store/apps/details?id=com.example.doctor";
}
