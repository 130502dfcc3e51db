using UnityEngine;

public static class Utils
{
	public enum Leaderboard { ArcadeEasy, ArcadeHard, MercenaryEasy, MercenaryHard }
	
	/// <summary>
	/// True while a networked game runs.
	/// </summary>
	public static bool IsNetworkGame;
	
	public static void SetScreenOrientation(bool portrait)
	{
		Screen.orientation = portrait ? ScreenOrientation.Portrait : ScreenOrientation.Landscape;
	}
	
	public static bool isAppGenuine()
	{
		return Application.genuine;
	}
	
	/// <summary>
	/// Reports the score to the online leaderboard named after the value.
	/// </summary>
	public static void PostLeaderboardResult(Leaderboard board, int score)
	{
		Social.ReportScore(score, board.ToString(), success => { });
	}
}
