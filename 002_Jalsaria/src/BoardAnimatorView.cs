/*
 * Plays board animations by setting named triggers on the attached Animator. It reports the start
 * and end of each animation to Waller under its IDAnimations identifier. Apart from the positive
 * exit, which reports its own start before triggering, these reports are separate public methods.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class BoardAnimatorView : View
{
	private Animator _animator;

	public void init()
	{
		this._animator = GetComponent<Animator>();
	}

	public void enterInScene()
	{
		this._animator.SetTrigger("EnterInScene");
	}

	public void negativeExitFromScene()
	{
		this._animator.SetTrigger("ExitFromScene");
	}

	public void positiveExitFromScene()
	{
		// The positive exit reports its start here, just before its trigger is set, instead of
		// relying on a separate start call.
		boardPositiveExitAnimationStartedNow();

		this._animator.SetTrigger("ExitFromSceneGoingUp");
	}

	public void resumeInScene()
	{
		this._animator.SetTrigger("ResumeInScene");
	}

	public void boardEnterAnimationStartedNow()
	{
		Waller.AnimationStarted(IDAnimations.A6_1_BOARD_ENTER_IN_SCENE_ANIM);
	}

	public void boardEnterAnimationEndedNow()
	{
		Waller.AnimationEnded(IDAnimations.A6_1_BOARD_ENTER_IN_SCENE_ANIM);
	}

	public void boardNegativeExitAnimationStartedNow()
	{
		Waller.AnimationStarted(IDAnimations.A6_2_BOARD_NEGATIVE_EXIT_FROM_SCENE);
	}

	public void boardNegativeExitAnimationEndedNow()
	{
		Waller.AnimationEnded(IDAnimations.A6_2_BOARD_NEGATIVE_EXIT_FROM_SCENE);
	}

	public void boardPositiveExitAnimationStartedNow()
	{
		Waller.AnimationStarted(IDAnimations.A6_3_BOARD_POSITIVE_EXIT_FROM_SCENE);
	}

	public void boardPositiveExitAnimationEndedNow()
	{
		Waller.AnimationEnded(IDAnimations.A6_3_BOARD_POSITIVE_EXIT_FROM_SCENE);
	}

	public void boardResumeAnimationStartedNow()
	{
		Waller.AnimationStarted(IDAnimations.A6_4_BOARD_RESUME_IN_SCENE_ANIM);
	}

	public void boardResumeAnimationEndedNow()
	{
		Waller.AnimationEnded(IDAnimations.A6_4_BOARD_RESUME_IN_SCENE_ANIM);
	}
}
