/*
 * Animates the super paintbrush sweeping along one board side and repainting the numes in the used
 * boxes. UseThePowerVisually stores the used box ids and new color and marks the animation as
 * running for a fixed time. It then gathers the nume views and box objects of that side and
 * chooses the start point, end point and rotation from the side and the hit column. One timed
 * sequence then moves and scales the brush, plays a particle trail and recolors boxes one by one
 * as the brush passes. Finally it fades the sprite, restores the transform and alpha, and destroys
 * the tool.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using ObreMex.SuperInvoke;
using ObreMex.Utils.Random;
using strange.extensions.mediation.impl;
using UnityEngine;

public class SuperPaintBrushView : View {
	/// <summary>
	/// Seconds for the sweep from start to end. It also sets the spacing of the per-box recolors
	/// and when the brush shrinks back.
	/// </summary>
	private const float BIG_BRUSH_MOVEMENT_DURATION = 0.85f;
	/// <summary>
	/// Seconds to reach the start pose; the move itself uses 0.015 s less, 0.135 s.
	/// </summary>
	private const float START_POSITIONING_DURATION_TIME = 0.15f;
	
	/// <summary>
	/// The brush grows to this scale for the sweep. The sequence tweens it back to one, and
	/// ResetMyConditions forces one.
	/// </summary>
	private readonly Vector2 _startScale = new Vector2(1.85f, 1.85f);
	/// <summary>
	/// UP side values. These offsets are added to positions after toScreenPercentagePosition and
	/// before toScreenPointPosition.
	/// </summary>
	private readonly Vector3 _startPointSide1 = new Vector3(-0.085f, 0);
	private readonly Vector3 _startOffsetSide1 = new Vector3(0.06f, 0);
	private readonly Vector3 _endPointSide1 = new Vector3(0.085f, 0);
	private readonly Vector3 _rotationSide1GoingLeft = new Vector3(0, 0, 55);
	private readonly Vector3 _rotationSide1GoingRight = new Vector3(0, 0, -125);

	/// <summary>
	/// LEFT side values. The two start offsets point in opposite directions and are picked by the
	/// sweep direction.
	/// </summary>
	private readonly Vector3 _startPointSide2 = new Vector3(0.035f, -0.035f);
	private readonly Vector3 _startOffsetFromLeftToRightSide2 = new Vector3(0.045f, -0.045f);
	private readonly Vector3 _startOffsetFromRightToLeftSide2 = new Vector3(-0.045f, 0.045f);
	private readonly Vector3 _endPointSide2 = new Vector3(-0.04f, 0.04f);
	private readonly Vector3 _rotationSide2GoingLeft = new Vector3(0, 0, 176);
	private readonly Vector3 _rotationSide2GoingRight = new Vector3(0, 0, -4);

	/// <summary>
	/// RIGHT side values, used the same way as the LEFT ones.
	/// </summary>
	private readonly Vector3 _startPointSide3 = new Vector3(0.04f, 0.04f);
	private readonly Vector3 _startOffsetFromLeftToRightSide3 = new Vector3(0.045f, 0.045f);
	private readonly Vector3 _startOffsetFromRightToLeftSide3 = new Vector3(-0.045f, -0.045f);
	private readonly Vector3 _endPointSide3 = new Vector3(-0.035f, -0.035f);
	private readonly Vector3 _rotationSide3GoingLeft = new Vector3(0, 0, -65);
	private readonly Vector3 _rotationSide3GoingRight = new Vector3(0, 0, 115);
	
	public CommonMTBehavior CommonMtBehavior;
	public ParticleSystem ParticleTrack;
	public tk2dSprite BigBrushSprite;

	/// <summary>
	/// ChangeNumeColor takes numes from this list in order as it meets used boxes in
	/// _allBoxesInThatSide, so the two collections are always reversed together.
	/// </summary>
	private List<FullNumeView> _numeToChange;
	private GameObject[] _allBoxesInThatSide;
	private List<GameObject> _usageBoxesInSide;
	
	private Vector3 _startPosition;
	private Vector2 _endPosition;
	private Vector3 _startRotation;

	private GameColors myNewSideColor;
	private List<IDBoxes> myIdBoxesOfUsage;

	/// <summary>
	/// Index of the next nume in _numeToChange to recolor; InitOperations resets it to 0 on each
	/// use.
	/// </summary>
	private int _tempNumesCounter;
	
	protected override void Awake()
	{
		base.Awake();
		// Cached here because SuperPaintbrushMediator reads this field directly to subscribe to
		// the collision event.
		CommonMtBehavior = GetComponent<CommonMTBehavior>();
	}

	public void Init()
	{
		CommonMtBehavior.IdMagicTool = IDMagicTools.SUPER_PAINTBRUSH;
	}
	
	/// <summary>
	/// Enables the master animator again after InitOperations disabled it for the power animation.
	/// </summary>
	private void OnSpawned()
	{
		CommonMtBehavior.enableMasterAnimator();
	}

	/// <param name="boxToHit">0 TO 5</param>
	public void UseThePowerVisually(IDSides idSideOfUsage, List<IDBoxes> idBoxesOfUsage, GameColors newSideColor, int boxToHit) {
		// Stored for ChangeNumeColor, which runs later from inside the sequence.
		myIdBoxesOfUsage = idBoxesOfUsage;
		myNewSideColor = newSideColor;
		
		Waller.AnimationStarted(IDAnimations.MT5_SUPER_PAINTBRUSH_USE);
		// The animation-ended call fires 0.15 + 0.85 + 0.05 = 1.05 s from now, regardless of the
		// later fade and destroy steps.
		SuperInvoke.Run(() => Waller.AnimationEnded(IDAnimations.MT5_SUPER_PAINTBRUSH_USE), BIG_BRUSH_MOVEMENT_DURATION + START_POSITIONING_DURATION_TIME + 0.05f);
		
		// This must come before ActualAnimation, which reads the lists, positions and rotation
		// that InitOperations prepares.
		InitOperations(idSideOfUsage, idBoxesOfUsage, boxToHit, newSideColor);
		
		ActualAnimation();
	}

	/// <param name="boxToHit">From 0 to 5</param>
	private void InitOperations(IDSides idSideOfUsage, List<IDBoxes> idBoxesOfUsage, int boxToHit, GameColors newSideColor)
	{
		// The master animator stays off until OnSpawned turns it on again.
		CommonMtBehavior.disableMasterAnimator();
		_tempNumesCounter = 0;
		
		GrabNumesToChange(idSideOfUsage, idBoxesOfUsage);
		ChooseAnimationParams(idSideOfUsage, boxToHit);

		ParticleTrack.startColor = ColorBijector.getRGBColorFromGameColor(newSideColor);
	}

	private void GrabNumesToChange(IDSides sideOfUsage, List<IDBoxes> boxesOfUsage)
	{
		_numeToChange = new List<FullNumeView>();
		
		// _numeToChange follows the order of _usageBoxesInSide, with one entry per used box: the
		// first FullNumeView found under that box, or null if there is none.
		_usageBoxesInSide = GPElementGOsFinder.GetTheseBoxesGOs(boxesOfUsage);
		_allBoxesInThatSide = GPElementGOsFinder.GetBoxesOfSide(sideOfUsage);
		for (int i = 0; i < _usageBoxesInSide.Count; i++) {
			GameObject tempBox = _usageBoxesInSide[i];
			_numeToChange.Add(tempBox.GetComponentInChildren<FullNumeView>());
		}
	}

	/// <param name="mySideOfUsage">Passing this param for reversing the position of each nume of this side so as to trigger
	/// the changing color animation in the correct order</param>
	/// <param name="boxToHit">From 0 to 5</param>
	private void ChooseAnimationParams(IDSides mySideOfUsage, int boxToHit)
	{
		Vector3 pathRotationGoingRight;
		Vector3 pathRotationGoingLeft;

		// The side must hold at least one box; an empty array makes both index reads throw.
		int theLength = _allBoxesInThatSide.Length;

		// Before any reversal, pathA is the first box of the side and pathB the last.
		Vector3 pathA = _allBoxesInThatSide[0].transform.position;
		Vector3 pathB = _allBoxesInThatSide[theLength - 1].transform.position;

		pathRotationGoingLeft = new Vector3();
		pathRotationGoingRight = new Vector3();

		// Any other side leaves pathA and pathB as unconverted positions, with both rotations at
		// zero.
		switch (mySideOfUsage)
		{
			case IDSides.UP:
				pathA = pathA.toScreenPercentagePosition() + _startPointSide1;
				pathB = pathB.toScreenPercentagePosition() + _endPointSide1;
				
				pathRotationGoingLeft = _rotationSide1GoingLeft;
				pathRotationGoingRight = _rotationSide1GoingRight;
				break;
			
			case IDSides.LEFT:
				pathA = pathA.toScreenPercentagePosition() + _startPointSide2;
				pathB = pathB.toScreenPercentagePosition() + _endPointSide2;
				
				pathRotationGoingLeft = _rotationSide2GoingLeft;
				pathRotationGoingRight = _rotationSide2GoingRight;
				break;
			
			case IDSides.RIGHT:
				pathA = pathA.toScreenPercentagePosition() + _startPointSide3;
				pathB = pathB.toScreenPercentagePosition() + _endPointSide3;
				
				pathRotationGoingLeft = _rotationSide3GoingLeft;
				pathRotationGoingRight = _rotationSide3GoingRight;
				
				// Traced per side: a sweep from pathA to pathB ends with the original order, and a
				// sweep from pathB to pathA ends reversed. So for every side, boxes are visited in
				// the brush's path order.
				Array.Reverse(_allBoxesInThatSide);
				_numeToChange.Reverse();
				break;
		}

		// Starts near pathA, shifted by the side's offset, and ends at pathB. It takes
		// pathRotationGoingRight as the start rotation.
		Action tempActionGoingLeft = () => {
			_startPosition = pathA;
			
			// Have to add these offsets because of the number of frames that the MT has to finish spawning
			switch (mySideOfUsage)
			{
				case IDSides.UP: _startPosition -= _startOffsetSide1; break;
				case IDSides.LEFT: _startPosition += _startOffsetFromLeftToRightSide2; break;
				case IDSides.RIGHT: _startPosition += _startOffsetFromLeftToRightSide3; break;
			}

			// The offset is added before this conversion, so it is in the same units as the
			// converted side points.
			_startPosition = _startPosition.toScreenPointPosition();
			
			_endPosition = pathB.toScreenPointPosition();
			_startRotation = pathRotationGoingRight;
			
			// Undoes the earlier RIGHT reversal, so a sweep from pathA to pathB visits boxes in
			// their original order.
			if (mySideOfUsage == IDSides.RIGHT) {
				Array.Reverse(_allBoxesInThatSide);
				_numeToChange.Reverse();
			}
		};

		// The mirror case: it starts near pathB, ends at pathA and takes pathRotationGoingLeft.
		Action tempActionGoingRight = () => {
			_startPosition = pathB;
			
			// Have to add these offsets because of the number of frames that the MT has to finish spawning
			switch (mySideOfUsage)
			{
				case IDSides.UP: _startPosition += _startOffsetSide1; break;
				case IDSides.LEFT: _startPosition += _startOffsetFromRightToLeftSide2; break;
				case IDSides.RIGHT: _startPosition += _startOffsetFromRightToLeftSide3; break;
			}

			_startPosition = _startPosition.toScreenPointPosition();
			
			_endPosition = pathA.toScreenPointPosition();
			_startRotation = pathRotationGoingLeft;

			// UP and LEFT were not reversed earlier, so reversing here matches the pathB-to-pathA
			// sweep. RIGHT is already reversed.
			if (mySideOfUsage == IDSides.UP || mySideOfUsage == IDSides.LEFT)
			{
				Array.Reverse(_allBoxesInThatSide);
				_numeToChange.Reverse();
			}
		};

		// Combines side and 0-based column as boxesPerSide * side + column + 1. For example, if
		// LEVEL_BOARD_BOXESPERSIDE is 3, side value 1 and column 2 give 1*3 + 2 + 1 = 6, which is
		// BOX6.
		IDBoxes normalizedShotUsage = (IDBoxes) (
			(int) LevelBoardConfig.LEVEL_BOARD_BOXESPERSIDE * (int) mySideOfUsage
			+ boxToHit + 1
		);
		
		// An id not listed below runs neither action, so the start and end fields keep whatever
		// they held before.
		switch (normalizedShotUsage)
		{
			// These boxes start the sweep at pathB.
			case IDBoxes.BOX3:
			case IDBoxes.BOX6:
			case IDBoxes.BOX9:
				tempActionGoingRight();
				break;
			
			// Both directions are handed to RandomUtil.ChooseInvoke.
			case IDBoxes.BOX2:
			case IDBoxes.BOX5:
			case IDBoxes.BOX8:
				RandomUtil.ChooseInvoke(tempActionGoingLeft, tempActionGoingRight);
				break;
			
			// These boxes start the sweep at pathA.
			case IDBoxes.BOX1:
			case IDBoxes.BOX4:
			case IDBoxes.BOX7:
				tempActionGoingLeft();
				break;
		}
	}
	
	private void ActualAnimation()
	{
		ISuperInvokeSequence tSuperInvokeSequence = SuperInvoke.CreateSequence();
		
		// The brush moves to its start pose, rotates and scales, then shows and starts the trail.
		// After waiting 0.15 * 0.65 = 0.0975 s it begins the 0.85 s sweep.
		tSuperInvokeSequence.AddMethod(() => transform.DOMove(_startPosition, START_POSITIONING_DURATION_TIME - 0.015f))
		                    .AddMethod(() => transform.DORotate(_startRotation, START_POSITIONING_DURATION_TIME))
		                    .AddMethod(() => transform.DOScale(_startScale, START_POSITIONING_DURATION_TIME))
		                    .AddMethod(() => ParticleTrack.gameObject.SetActive(true)) // This was invisible on Start()
		                    .AddMethod(() => ParticleTrack.Play(), 0.1f)
		                    .AddDelay(START_POSITIONING_DURATION_TIME * 0.65f)
		                    .AddMethod(() => transform.DOMove(_endPosition, BIG_BRUSH_MOVEMENT_DURATION))
		                    .AddMethod(() => {
			                    // The shrink back to scale one is scheduled 0.85 - 0.4 = 0.45 s
			                    // after this step and lasts 0.3 s.
			                    SuperInvoke.Run(() => transform.DOScale(Vector2.one, 0.3f), BIG_BRUSH_MOVEMENT_DURATION - 0.4f);
			                    // Stops the particle trail 0.55 s after this step.
			                    SuperInvoke.Run(() => ParticleTrack.Stop(), 0.55f);
		                    }, 0.0f);

		// Adds one recolor per box of the side, with equal gaps that add up to 80% of the sweep.
		// With 3 boxes, each gap is 0.85 * 0.8 / 3 ≈ 0.227 s.
		for (int i = 0; i < _allBoxesInThatSide.Length; i++) {
			// A for-loop variable is shared across iterations in C#, so each lambda needs its own
			// copy of the index.
			int tempIndex = i;
			
			tSuperInvokeSequence.AddMethod(() => { ChangeNumeColor(tempIndex); })
			                    .AddDelay(BIG_BRUSH_MOVEMENT_DURATION * 0.8f / (float) _allBoxesInThatSide.Length);
		}

		// After the last recolor the sprite fades over 0.3 s; the 0.6 s wait follows, then the
		// tool is destroyed.
		tSuperInvokeSequence
			.AddMethod(FadeOutMT)
			.AddDelay(0.6f)
			.AddMethod(DestroyEverything)
			.Run();
	}
	
	private void ChangeNumeColor(int i) {
		// The box id comes from the GameObject name. Boxes outside the used list are skipped and
		// do not advance the counter.
		IDBoxes idBox = GONamesBijector.getIDBoxFromBoxGOName(_allBoxesInThatSide[i].name);
		if (IsThereANumeInBox(idBox))
		{
			// The counter advances only on used boxes. This relies on used boxes appearing in
			// _numeToChange in the same order as in _allBoxesInThatSide.
			FullNumeView nume = _numeToChange[_tempNumesCounter++];
			nume.changeNumeBody(myNewSideColor, true, 0.2f);
		}
	}

	private bool IsThereANumeInBox(IDBoxes idBoxes) {
		return myIdBoxesOfUsage.Contains(idBoxes);
	}

	private void FadeOutMT() {
		// The alpha reaches 0 here, and ResetMyConditions sets it back to 1.
		BigBrushSprite.DOFade(0, 0.3f);
	}
	
	private void DestroyEverything() {
		// Scale, rotation and alpha are restored before DestroyTheMt is called.
		ResetMyConditions();
		CommonMtBehavior.DestroyTheMt();
	}

	private void ResetMyConditions() {
		// DOComplete sends any running transform tweens to their end, so they cannot overwrite the
		// values set next.
		transform.DOComplete();
		transform.localScale = Vector3.one;
		transform.localRotation = Quaternion.Euler(0, 0, 0);
		// Only alpha is reset, undoing FadeOutMT; the RGB channels are kept.
		BigBrushSprite.color = new Color(BigBrushSprite.color.r, BigBrushSprite.color.g, BigBrushSprite.color.b, 1f);
	}
}
