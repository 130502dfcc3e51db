/*
 * Shows, in the game's GUI, the name and weight of the target animation's most heavily weighted
 * state.
 */
using UnityEngine;

public class AnimationDebug : MonoBehaviour
{
	public Animation animationTarget;
	
	void OnGUI()
	{
		GUI.skin.font = null;

		float highestWeight = 0;
		foreach (AnimationState state in animationTarget)
		{
			if (state.weight > highestWeight)
			{
				highestWeight = state.weight;
				// Each new maximum draws at the same spot, so the heaviest state ends on top.
				GUI.Label(new Rect(10, 70, 400, 60), "Animation: " + state.name + "  * weight " + state.weight);
			}
		}
	}
}
