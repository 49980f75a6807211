using strange.extensions.mediation.impl;
using UnityEngine;

/// <summary>
/// Drives a character's eyelid animators.
/// </summary>
public class PalpebraAnimatorCTRL : View
{
	public Animator[] palpebraAnimator;

	/// <summary>
	/// Bounds, in seconds, of the wait before the next blink.
	/// </summary>
	public float minSecondsBetweenBlinks = 2f;
	public float maxSecondsBetweenBlinks = 5f;

	/// <summary>
	/// Blinks every eyelid at once and returns a random wait before the next blink.
	/// </summary>
	public float closePalpebraRandom()
	{
		for (int i = 0; i < palpebraAnimator.Length; i++)
		{
			palpebraAnimator[i].SetTrigger(AnimatorTriggers.GenericsCharacters.PALPEBRA_CLOSE_RAPID);
		}
		return Random.Range(minSecondsBetweenBlinks, maxSecondsBetweenBlinks);
	}
}
