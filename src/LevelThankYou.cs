/*
 * Holds the flag the high-score screen sets once its tables are shown.
 */
using UnityEngine;

public class LevelThankYou : MonoBehaviour
{
	public bool finishedShowingLeaderboard;
}
