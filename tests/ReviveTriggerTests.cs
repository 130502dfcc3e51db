/*
 * Checks that a downed player's revive trigger reports a possible revive only for another collider
 * on layer 12, once per entry, clears it on exit, and in a network game only for a remote player.
 */
using UnityEngine;
using Xunit;

public class ReviveTriggerTests
{
	static PlayerController DownedPlayer(bool isRemote)
	{
		// The downed player is itself on layer 12, so its own collider passes the layer check and
		// must still be refused.
		GameObject player = new GameObject("DownedPlayer") { layer = 12 };
		player.AddComponent<Collider>();
		PlayerController controller = player.AddComponent<PlayerController>();
		controller.isRemote = isRemote;
		controller.reviveTrigger = new GameObject("ReviveTrigger").AddComponent<ReviveTrigger>();
		player.SendMessage("Awake");
		return controller;
	}

	static void Send(PlayerController controller, string message, Collider collider)
	{
		controller.reviveTrigger.gameObject.SendMessage(message, collider);
	}

	[Fact]
	public void TeammateOnLayer12SignalsRevivePossibleOncePerEntry()
	{
		PlayerController controller = DownedPlayer(false);
		Collider teammate = new GameObject("Teammate") { layer = 12 }.AddComponent<Collider>();
		Send(controller, "OnTriggerEnter", controller.collider);
		Send(controller, "OnTriggerEnter", new GameObject("Enemy") { layer = 11 }.AddComponent<Collider>());
		Assert.False(controller.revivePossible);
		Send(controller, "OnTriggerEnter", teammate);
		Assert.True(controller.revivePossible);
		// Resetting the flag and entering again without an exit shows that a repeated entry does
		// not signal again.
		controller.revivePossible = false;
		Send(controller, "OnTriggerEnter", teammate);
		Assert.False(controller.revivePossible);
		controller.revivePossible = true;
		Send(controller, "OnTriggerExit", teammate);
		Assert.False(controller.revivePossible);

		// IsNetworkGame is a static shared by every test, so finally sets it back to false even if
		// an assert fails.
		Utils.IsNetworkGame = true;
		try
		{
			PlayerController local = DownedPlayer(false);
			PlayerController remote = DownedPlayer(true);
			Send(local, "OnTriggerEnter", teammate);
			Send(remote, "OnTriggerEnter", teammate);
			Assert.False(local.revivePossible);
			Assert.True(remote.revivePossible);
		}
		finally
		{
			Utils.IsNetworkGame = false;
		}
	}
}
