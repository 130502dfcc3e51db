/*
 * Shows local top-N score tables for easy and hard difficulty, with the mode, the difficulty and
 * the latest score read from EPP keys. Awake loads the stored lists for the current mode and, if
 * addNewScore is set, inserts the new score into the current difficulty's list, saving it only
 * when it places. It then builds the table text and starts a coroutine that reveals the texts one
 * after another. Every method shares the field i as its loop counter, and newHighScoreIndex links
 * the insert to the "<." row marker and the banner.
 */
using UnityEngine;
using System.Collections;

public class LocalHighScore : MonoBehaviour
{
	public TextMesh easyLeaderBoard;
	public TextMesh hardLeaderBoard;
	public GameObject newHighScoreText;
	public GameObject easyText;
	public GameObject hardText;
	public TextMesh mercenaryArcadeMode;
	public bool addNewScore;
	
	public LevelThankYou levelGameOverController;
	
	/// <summary>
	/// Sets how many rows are loaded, kept and drawn; the table text indexes both lists up to this
	/// count, which LoadEntries guarantees.
	/// </summary>
	public int maxEntryCount = 5;
	
	private ArrayList EasyScore;
	private ArrayList HardScore;
	
	private bool hardDifficulty;
	private int i;
	
	// local high score variables
	private int newHighScore;
	/// <summary>
	/// Stays -1 when no score was added or the score did not place; otherwise it is the zero-based
	/// row.
	/// </summary>
	private int newHighScoreIndex = -1;
	
	private bool arcadeGameMode = true;
	
	// Use this for initialization
	void Awake ()
	{
		Utils.SetScreenOrientation (false);

		// A value of 0, or no stored key, selects arcade mode; anything else selects mercenary.
		// The mode picks the key prefixes, the score source and whether "$" is shown.
		if(EPP.GetInt ("PP_Arcade", 0) == 0) {
			arcadeGameMode = true;
		}
		else {
			arcadeGameMode = false;
		}
		EasyScore = new ArrayList();
		HardScore = new ArrayList();
		
		if(EPP.GetInt ("PP_Difficulty", 0) == 1) {
			hardDifficulty = true;
		}
		else {
			hardDifficulty = false;
		}
				
		// load high scores
		LoadEntries();
		
		if(arcadeGameMode) {
			mercenaryArcadeMode.text = "Arcade Mode\nHigh Scores";
			
			// get actual new score
			newHighScore = EPP.GetInt ("PP_TotalScore", 0);
		}
		else {
			mercenaryArcadeMode.text = "Mercenary Mode\nHigh Scores";
			
			// get actual new score
			newHighScore = EPP.GetInt ("PP_TotalMoneyEarned", 0);
		}
				
		// This runs after LoadEntries, so the new score is compared against the stored table.
		if(addNewScore) {		
			// compare
			newHighScoreIndex = InsertEntry(newHighScore);
					
			// new high score -> save file
			if(newHighScoreIndex !=-1) {
				SaveEntries();
			}
		}
		
		SetupHighScoreTableText();
		
		StartCoroutine(ShowHighScoreTexts());
	}
	
	/// <summary>
	/// Reveals the title, easy label, easy board, hard label and hard board after 1.8 s in total,
	/// adds 0.1 s before the banner on a placement, and then flags the controller.
	/// </summary>
	IEnumerator ShowHighScoreTexts() {
		yield return new WaitForSeconds ( 1.0F );
		
		mercenaryArcadeMode.gameObject.active = true;
		
		yield return new WaitForSeconds ( 0.1F );
		
		easyText.active = true;
		
		yield return new WaitForSeconds ( 0.1F );
		
		easyLeaderBoard.gameObject.active = true;
		
		yield return new WaitForSeconds ( 0.5F );
		
		hardText.active = true;
		
		yield return new WaitForSeconds ( 0.1F );
		
		hardLeaderBoard.gameObject.active = true;
		
		if(newHighScoreIndex !=-1) {
			yield return new WaitForSeconds ( 0.1F );
			
			newHighScoreText.active = true;
		}
		
		if(levelGameOverController) {
			levelGameOverController.finishedShowingLeaderboard = true;
		}
	}
	
	// returns index where it's added
	private int InsertEntry(int score) {
		int idx = -1;
		
		if(!hardDifficulty) {
				// global entry (easy)
			if(Utils.isAppGenuine()) {
				if(arcadeGameMode) {
					Utils.PostLeaderboardResult(Utils.Leaderboard.ArcadeEasy, score);
				}
				else {
					Utils.PostLeaderboardResult(Utils.Leaderboard.MercenaryEasy, score);
				}
			}
			
			// The list is kept descending, and the score goes in before the first strictly smaller
			// entry. With [500,300,300,0,0] and a score of 300, it goes in at index 3, so it ties
			// below equal scores. A score greater than no entry returns -1.
			for(i = 0; i < EasyScore.Count; i++)
			{
				if(score > (int)EasyScore[i])
				{
					EasyScore.Insert(i,score);
					idx = i;
					break;
				}
			}
			// An insert leaves maxEntryCount+1 entries, so the lowest one drops off.
			if(EasyScore.Count > maxEntryCount)
			{
				EasyScore.RemoveRange(maxEntryCount,EasyScore.Count-maxEntryCount);
			}
		}
		else {
				// global entry (hard)
			if(Utils.isAppGenuine()) {
				if(arcadeGameMode) {
					Utils.PostLeaderboardResult(Utils.Leaderboard.ArcadeHard, score);
				}
				else {
					Utils.PostLeaderboardResult(Utils.Leaderboard.MercenaryHard, score);
				}
			}
			
			for(i = 0; i < HardScore.Count; i++)
			{
				if(score > (int)HardScore[i])
				{
					HardScore.Insert(i,score);
					idx = i;
					break;
				}
			}
			if(HardScore.Count > maxEntryCount)
			{
				HardScore.RemoveRange(maxEntryCount,HardScore.Count-maxEntryCount);
			}
		}
		
		SetupHighScoreTableText();
		
		return idx;
	}
	
	void LoadEntries(){
		EasyScore.Clear();
		HardScore.Clear();
		// Load Every entry from PlayerPrefs
		
		int score;
		
		if(arcadeGameMode) {
			for(i = 0; i < maxEntryCount; i++) {
				// Each key is a prefix plus an index, e.g. PP_HighScore_Easy0 to Easy4; missing
				// keys read as 0, so every list is full.
				score = EPP.GetInt("PP_HighScore_Easy"+i,0);
				EasyScore.Add(score);
			}
			
			for(i = 0; i < maxEntryCount; i++) {
				score = EPP.GetInt("PP_HighScore_Hard"+i,0);
				HardScore.Add(score);
			}
		}
		else {
			for(i = 0; i < maxEntryCount; i++) {
				score = EPP.GetInt("PP_HighScoreMerc_Easy"+i,0);
				EasyScore.Add(score);
			}
			
			for(i = 0; i < maxEntryCount; i++) {
				score = EPP.GetInt("PP_HighScoreMerc_Hard"+i,0);
				HardScore.Add(score);
			}
		}
	}
	
	/// <summary>
	/// Only the current difficulty's list is written, since it is the only one InsertEntry can
	/// change.
	/// </summary>
	void SaveEntries(){
		// Save every entry to PlayerPrefs
		if(arcadeGameMode) {
			if(!hardDifficulty) {
				for(i = 0; i < EasyScore.Count; i++){
					EPP.SetInt("PP_HighScore_Easy"+i,(int)EasyScore[i]);
				}
			}
			else {
				for(i = 0; i < HardScore.Count; i++){
					EPP.SetInt("PP_HighScore_Hard"+i,(int)HardScore[i]);
				}
			}
		}
		else {
			if(!hardDifficulty) {
				for(i = 0; i < EasyScore.Count; i++){
					EPP.SetInt("PP_HighScoreMerc_Easy"+i,(int)EasyScore[i]);
				}	
			}
			else {
				for(i = 0; i < HardScore.Count; i++){
					EPP.SetInt("PP_HighScoreMerc_Hard"+i,(int)HardScore[i]);
				}
			}
		}
		
	}
	
	void SetupHighScoreTableText() {
		// Add everything to the TextMesh
		
		easyLeaderBoard.text = string.Empty;
		hardLeaderBoard.text = string.Empty;
		
		string moneySymbol = "$";
		
		if(arcadeGameMode) {
			moneySymbol = string.Empty;
		}
		else {
			moneySymbol = "$";
		}
		
		for(i = 0; i < maxEntryCount; i++)
		{
			// On the placed row, the current difficulty's board shows "<." in place of the rank.
			// For index 1 on easy, the easy line reads "<. 300" and the hard line reads "2. …".
			if(i == newHighScoreIndex) {
				if(!hardDifficulty) {	
					// easy
					easyLeaderBoard.text += "<. " + moneySymbol + (int)EasyScore[i] + "\n";
					// hard
					hardLeaderBoard.text += (i+1)+". " + moneySymbol + (int)HardScore[i] + "\n";	
				}
				else {
					// easy
					easyLeaderBoard.text += (i+1)+". " + moneySymbol + (int)EasyScore[i] + "\n";
					// hard
					hardLeaderBoard.text += "<. " + moneySymbol + (int)HardScore[i] + "\n";
				}
			}
			else {
				// easy
				easyLeaderBoard.text += (i+1)+". " + moneySymbol + (int)EasyScore[i] + "\n";
				// hard
				hardLeaderBoard.text += (i+1)+". " + moneySymbol + (int)HardScore[i] + "\n";
			}
		}
	}
	
	/// <summary>
	/// Zeroes only the arcade keys, then reloads and redraws the lists for the current mode.
	/// </summary>
	void WipeoutPrefs() {
		for(i = 0; i < maxEntryCount; i++) {
			EPP.SetInt("PP_HighScore_Easy"+i,0);
			EPP.SetInt("PP_HighScore_Hard"+i,0);
		}
		LoadEntries();
		SetupHighScoreTableText();
	}
}
