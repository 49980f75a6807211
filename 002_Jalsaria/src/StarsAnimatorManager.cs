using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// Plays the stars of the level passed panel one after the other. Each star's impact calls back
/// with its 1-based number; the end calls the completion callback. The animation starts from
/// setNumberOfStarsToEnable and reads the callbacks when they fire, so they may be set after it.
/// </summary>
public class StarsAnimatorManager : MonoBehaviour
{
	/// <summary>
	/// Star objects in order, first star first; each may carry an Animator.
	/// </summary>
	public GameObject[] stars;
	public float delayBeforeFirstStar = 0.3f;
	public float timeBetweenStars = 0.4f;
	public string starAnimatorTrigger = "StarIn";

	private Action<int> onStarImpact;
	private Action onStarsAnimationCompleted;

	public void setOnStarImpactCallback(Action<int> onStarImpact)
	{
		this.onStarImpact = onStarImpact;
	}

	public void setOnStarsAnimationCompletedCallback(Action onStarsAnimationCompleted)
	{
		this.onStarsAnimationCompleted = onStarsAnimationCompleted;
	}

	public void setNumberOfStarsToEnable(int numberOfStars)
	{
		StartCoroutine(AnimateStars(Mathf.Clamp(numberOfStars, 0, stars.Length)));
	}

	private IEnumerator AnimateStars(int numberOfStars)
	{
		yield return new WaitForSeconds(delayBeforeFirstStar);
		for (int i = 0; i < numberOfStars; i++)
		{
			stars[i].SetActive(true);
			Animator starAnimator = stars[i].GetComponent<Animator>();
			if (starAnimator != null)
				starAnimator.SetTrigger(starAnimatorTrigger);
			yield return new WaitForSeconds(timeBetweenStars);
			if (onStarImpact != null)
				onStarImpact(i + 1);
		}
		if (onStarsAnimationCompleted != null)
			onStarsAnimationCompleted();
	}
}
