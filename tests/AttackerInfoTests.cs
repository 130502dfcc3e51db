/*
 * Checks that AttackerInfo prints as the attacker's name and damage in parentheses, with damage
 * defaulting to zero.
 */
using UnityEngine;
using Xunit;

public class AttackerInfoTests
{
	[Fact]
	public void PrintsAttackerNameAndDamage()
	{
		Transform attacker = new GameObject("Teammate").transform;
		Assert.Equal("(Teammate, 25)", new AttackerInfo(attacker, 25).ToString());
		Assert.Equal("(Teammate, 0)", new AttackerInfo(attacker).ToString());
	}
}
