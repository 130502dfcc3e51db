/*
 * Runs the game-over high-score screen's Awake against seeded saved values and checks which table
 * is picked, where a new score is ranked and saved, what each row shows, and what a wipe clears.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class LocalHighScoreTests
{
	public LocalHighScoreTests()
	{
		// xUnit builds a new instance for each test, so each test starts with no saved values;
		// because every test shares PlayerPrefs.txt, parallel runs are turned off for the
		// assembly.
		PlayerPrefs.DeleteAll();
	}

	/// <summary>
	/// Wires every display field to a fresh inactive object as a scene would, so a test can see
	/// which ones Awake switches on.
	/// </summary>
	static LocalHighScore Awake(bool addNewScore)
	{
		LocalHighScore highScore = new GameObject("LocalHighScore").AddComponent<LocalHighScore>();
		highScore.addNewScore = addNewScore;
		highScore.mercenaryArcadeMode = new GameObject("MercenaryArcadeMode") { active = false }.AddComponent<TextMesh>();
		highScore.easyLeaderBoard = new GameObject("EasyLeaderBoard") { active = false }.AddComponent<TextMesh>();
		highScore.hardLeaderBoard = new GameObject("HardLeaderBoard") { active = false }.AddComponent<TextMesh>();
		highScore.easyText = new GameObject("EasyText") { active = false };
		highScore.hardText = new GameObject("HardText") { active = false };
		highScore.newHighScoreText = new GameObject("NewHighScoreText") { active = false };
		highScore.levelGameOverController = new GameObject("LevelGameOver").AddComponent<LevelThankYou>();
		highScore.gameObject.SendMessage("Awake");
		return highScore;
	}

	/// <summary>
	/// One key per row: Save("PP_HighScore_Easy", 500, 300) stores PP_HighScore_Easy0=500 and
	/// PP_HighScore_Easy1=300.
	/// </summary>
	static void Save(string keyPrefix, params int[] scores)
	{
		for (int i = 0; i < scores.Length; i++) EPP.SetInt(keyPrefix + i, scores[i]);
	}

	[Fact]
	public void ShowsSavedArcadeTables()
	{
		// With PP_Arcade unset the arcade tables show, so the mercenary value 7 appears nowhere
		// and unsaved rows read 0.
		Save("PP_HighScore_Easy", 500, 300);
		Save("PP_HighScore_Hard", 900);
		Save("PP_HighScoreMerc_Easy", 7);
		LocalHighScore highScore = Awake(false);
		Assert.Equal("Arcade Mode\nHigh Scores", highScore.mercenaryArcadeMode.text);
		Assert.Equal("1. 500\n2. 300\n3. 0\n4. 0\n5. 0\n", highScore.easyLeaderBoard.text);
		Assert.Equal("1. 900\n2. 0\n3. 0\n4. 0\n5. 0\n", highScore.hardLeaderBoard.text);
	}

	[Fact]
	public void RanksNewScoreBelowEqualScoresSavesItsTableAndRevealsAll()
	{
		// The new 300 ranks below both saved 300s at index 3, its row marked with < instead of 4,
		// and the old 50 drops off; with PP_Difficulty unset only the easy table is saved.
		Save("PP_HighScore_Easy", 500, 300, 300, 100, 50);
		EPP.SetInt("PP_TotalScore", 300);
		LocalHighScore highScore = Awake(true);
		Assert.Equal("1. 500\n2. 300\n3. 300\n<. 300\n5. 100\n", highScore.easyLeaderBoard.text);
		Assert.Equal(300, EPP.GetInt("PP_HighScore_Easy3", -1));
		Assert.Equal(-1, EPP.GetInt("PP_HighScore_Hard0", -1));
		Assert.True(highScore.mercenaryArcadeMode.gameObject.active && highScore.easyText.active && highScore.hardText.active);
		Assert.True(highScore.easyLeaderBoard.gameObject.active && highScore.hardLeaderBoard.gameObject.active);
		Assert.True(highScore.newHighScoreText.active);
		Assert.True(highScore.levelGameOverController.finishedShowingLeaderboard);
	}

	[Fact]
	public void MercenaryHardScoreUsesItsOwnKeysAndMoneyRows()
	{
		// PP_Arcade 1 with PP_Difficulty 1 selects the mercenary hard table, which ranks
		// PP_TotalMoneyEarned (40), not PP_TotalScore (999), between 60 and 20 and prefixes rows
		// with $.
		EPP.SetInt("PP_Arcade", 1);
		EPP.SetInt("PP_Difficulty", 1);
		EPP.SetInt("PP_TotalScore", 999);
		EPP.SetInt("PP_TotalMoneyEarned", 40);
		Save("PP_HighScoreMerc_Hard", 60, 20);
		LocalHighScore highScore = Awake(true);
		Assert.Equal("Mercenary Mode\nHigh Scores", highScore.mercenaryArcadeMode.text);
		Assert.Equal("1. $60\n<. $40\n3. $20\n4. $0\n5. $0\n", highScore.hardLeaderBoard.text);
		Assert.Equal("1. $0\n2. $0\n3. $0\n4. $0\n5. $0\n", highScore.easyLeaderBoard.text);
		Assert.Equal(40, EPP.GetInt("PP_HighScoreMerc_Hard1", -1));
		Assert.Equal(-1, EPP.GetInt("PP_HighScoreMerc_Easy0", -1));
	}

	[Fact]
	public void ScoreNotAboveAnyEntryIsNotPlacedOrSaved()
	{
		// A score equal to the last row is not above it, so nothing is placed or saved and no
		// new-score text shows, yet the screen still reports it has finished.
		Save("PP_HighScore_Easy", 500, 400, 300, 200, 100);
		EPP.SetInt("PP_TotalScore", 100);
		LocalHighScore highScore = Awake(true);
		Assert.Equal("1. 500\n2. 400\n3. 300\n4. 200\n5. 100\n", highScore.easyLeaderBoard.text);
		Assert.Equal(-1, EPP.GetInt("PP_HighScore_Hard0", -1));
		Assert.False(highScore.newHighScoreText.active);
		Assert.True(highScore.levelGameOverController.finishedShowingLeaderboard);
	}

	[Fact]
	public void WipeoutPrefsClearsOnlyTheArcadeTables()
	{
		// Wiping writes 0 into each arcade row rather than removing the key, leaves mercenary keys
		// alone and redraws both tables.
		Save("PP_HighScore_Easy", 500);
		Save("PP_HighScore_Hard", 900);
		Save("PP_HighScoreMerc_Easy", 70);
		LocalHighScore highScore = Awake(false);
		highScore.gameObject.SendMessage("WipeoutPrefs");
		Assert.Equal(0, EPP.GetInt("PP_HighScore_Easy0", -1));
		Assert.Equal(0, EPP.GetInt("PP_HighScore_Hard0", -1));
		Assert.Equal(70, EPP.GetInt("PP_HighScoreMerc_Easy0", -1));
		Assert.Equal("1. 0\n2. 0\n3. 0\n4. 0\n5. 0\n", highScore.easyLeaderBoard.text);
		Assert.Equal("1. 0\n2. 0\n3. 0\n4. 0\n5. 0\n", highScore.hardLeaderBoard.text);
	}
}
