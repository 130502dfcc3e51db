/*
 * Checks that the animation debug overlay, given a target with a zero-weight state and a
 * half-weight state, prints a label only for the weighted state.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

public class AnimationDebugTests
{
	[Fact]
	public void LabelsTheTargetsWeightedStateOnly()
	{
		Animation animation = new GameObject("Soldier").AddComponent<Animation>();
		animation["Idle"].weight = 0;
		animation["Run"].weight = 0.5f;
		AnimationDebug animationDebug = new GameObject("AnimationDebug").AddComponent<AnimationDebug>();
		animationDebug.animationTarget = animation;
		// Console output is captured here and restored in finally, so a failing send still leaves
		// the real console in place.
		StringWriter console = new StringWriter();
		TextWriter standardOut = Console.Out;
		Console.SetOut(console);
		try
		{
			animationDebug.gameObject.SendMessage("OnGUI");
		}
		finally
		{
			Console.SetOut(standardOut);
		}
		Assert.Equal("Animation: Run  * weight 0.5" + Environment.NewLine, console.ToString());
	}
}
