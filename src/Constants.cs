/// <summary>
/// The game's name and store id, for the feedback mail and the store page.
/// </summary>
public static class Constants {

	public const string GAME_NAME = "Spa Makeover";
	public const string GAME_BUNDLE_ID = "com.studio.spamakeover";

}
