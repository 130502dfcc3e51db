/*
 * Links a player to its revive trigger in Awake, so reviveTrigger must be set first, and holds the
 * revive-possible flag.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
	public bool isRemote;
	public bool revivePossible;
	public ReviveTrigger reviveTrigger;
	
	void Awake()
	{
		reviveTrigger.ThisPlayerController = this;
	}
	
	public void SetRevivePossible(bool possible)
	{
		revivePossible = possible;
	}
}
