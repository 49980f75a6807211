using UnityEngine;

/// <summary>
/// Drives a character's eye animators for the special eye animations.
/// </summary>
public class EyeAnimatorCTRL : MonoBehaviour
{
	public Animator[] eyeAnimator;

	/// <summary>
	/// Every eye starts looking up at once.
	/// </summary>
	public void StartLookUP()
	{
		for (int i = 0; i < eyeAnimator.Length; i++)
		{
			eyeAnimator[i].SetTrigger(AnimatorTriggers.GenericsCharacters.EYE_START_LOOK_UP);
		}
	}
}
