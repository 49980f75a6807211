/*
 * Plays the dice use animation. changeNumberNume stores the target nume view and new model, stops
 * dragging and the master animator, and computes a jump path beside the target. It then starts a
 * timed sequence: move to the start point, shake, jump along the path, fade the sprite, play
 * smoke, change the nume's number and destroy the tool. OnDespawned undoes the dragging, animator,
 * tween and alpha changes.
 */
using System;
using UnityEngine;
using DG.Tweening;
using strange.extensions.mediation.impl;
using ObreMex.SuperInvoke;

public class DiceView : View
{
	/// <summary>
	/// Start offsets from the target nume: (-15, 5) and (15, 5), both 5 units above it.
	/// </summary>
	private readonly Vector3 offsetStartPositionRight = new Vector3(-15, 5);
	private readonly Vector3 offsetStartPositionLeft = new Vector3(15, 5);

	/// <summary>
	/// Jump templates relative to the start point; calculateWayPointsToUse shifts copies, so these
	/// arrays keep their relative values between uses.
	/// </summary>
	private readonly Vector3[] waypointsJumpFromLeftToRight =
	{
		new Vector3(7.5f, 8),
		new Vector3(15, -10)
	};

	private readonly Vector3[] waypointsJumpFromRightToLeft =
	{
		new Vector3(-7.5f, 8),
		new Vector3(-15, -10)
	};

	public tk2dSprite sprite;
	public ParticleSystem smokeOnCollisionWithNume;

	//internal useful for testing
	internal CommonMTBehavior commonMtBehavior;

	private FullNumeView numeToChangeNumber;
	private NumeModel newNumeModel;

	private IDSides mySide;
	private Vector3 offsetStartPositionToUse;
	private Vector3[] waypointsToUse;

	public void init()
    {
        commonMtBehavior.IdMagicTool = IDMagicTools.DICE;
    }

	protected override void Awake()
	{
		base.Awake();

		commonMtBehavior = this.GetComponent<CommonMTBehavior>();

		commonMtBehavior.SetGateUsage(true);
	}

	/// <summary>
	/// Restores alpha to 1 after the fade to 0 and completes any transform tweens still running.
	/// </summary>
	private void OnDespawned()
	{
		transform.DOComplete();
		commonMtBehavior.enableMasterAnimator();
		commonMtBehavior.MakeMeDraggable();
		sprite.color = new Color(sprite.color.r, sprite.color.g, sprite.color.b, 1);
	}

	internal void changeNumberNume(NumeModel newNume, IDSides idSide)
	{
		this.newNumeModel = newNume;
		this.mySide = idSide;
		numeToChangeNumber = commonMtBehavior.GetFullNumeViewOfNumeLastBoxCollided();

		//not draggable mechanics
		commonMtBehavior.MakeMeNotDraggable();

		//disable the animation
		commonMtBehavior.disableMasterAnimator();

		// Needs numeToChangeNumber already set, because the path is computed from its position.
		this.calculateWayPointsToUse();

		Waller.AnimationStarted(IDAnimations.MT2_DICE_USE);
		startAnimations();
	}

	private void calculateWayPointsToUse()
	{
		switch (mySide)
		{
			case IDSides.NO_SIDE:
			case IDSides.UP:
				// Range with int bounds excludes the maximum, so this yields 1 or 2 and picks a
				// jump direction at random.
				int offsetCaseToUse = UnityEngine.Random.Range(1, 3);

				switch (offsetCaseToUse)
				{
				case 1:
					offsetStartPositionToUse = offsetStartPositionLeft;
					waypointsToUse = new Vector3[waypointsJumpFromRightToLeft.Length];
					Array.Copy(waypointsJumpFromRightToLeft, waypointsToUse, waypointsJumpFromRightToLeft.Length);
					break;
				case 2:
					offsetStartPositionToUse = offsetStartPositionRight;
					waypointsToUse = new Vector3[waypointsJumpFromLeftToRight.Length];
					Array.Copy(waypointsJumpFromLeftToRight, waypointsToUse, waypointsJumpFromLeftToRight.Length);
					break;
				}
				break;

			case IDSides.LEFT:
				offsetStartPositionToUse = offsetStartPositionLeft;
				waypointsToUse = new Vector3[waypointsJumpFromRightToLeft.Length];
				Array.Copy(waypointsJumpFromRightToLeft, waypointsToUse, waypointsJumpFromRightToLeft.Length);
				break;
			case IDSides.RIGHT:
				offsetStartPositionToUse = offsetStartPositionRight;
				waypointsToUse = new Vector3[waypointsJumpFromLeftToRight.Length];
				Array.Copy(waypointsJumpFromLeftToRight, waypointsToUse, waypointsJumpFromLeftToRight.Length);
				break;
		}

		// Turns relative waypoints into world positions. Example: a target at (0, 0) on LEFT gives
		// start (15, 5) and waypoints (7.5, 13) and (0, -5).
		for (int i = 0; i < waypointsToUse.Length; i++)
		{
			waypointsToUse[i] += numeToChangeNumber.transform.position + offsetStartPositionToUse;
		}
	}

	private void startAnimations()
	{
		// Steps run in the order added, spaced by the added delays. The animation-ended mark is
		// sent before the fade, and destroyMT is added with a 0.3 second delay after the number
		// change.
		SuperInvoke.CreateSequence()
			.AddMethod(() => transform.DOMove( numeToChangeNumber.transform.position + offsetStartPositionToUse, 0.2f))
			.AddDelay(0.2f)
			.AddMethod(() => transform.DOShakeRotation(0.4f, new Vector3(0, 0, 360), 40/*vibrato*/, 50/*randomness*/))
			.AddMethod(() => transform.DOPath(waypointsToUse, 0.3f, PathType.CatmullRom, PathMode.TopDown2D, 10, null))
			.AddDelay(0.2f)
			.AddMethod(() => Waller.AnimationEnded(IDAnimations.MT2_DICE_USE))
			.AddMethod(() => sprite.DOFade(0, 0.1f))
			.AddMethod(() => smokeOnCollisionWithNume.Play())
			.AddMethod(() => numeToChangeNumber.changeNumeNumber(newNumeModel, false, 1))
			.AddMethod(destroyMT, 0.3f)
			.Run();
	}

	private void destroyMT()
	{
		commonMtBehavior.DestroyTheMt();
	}
}
