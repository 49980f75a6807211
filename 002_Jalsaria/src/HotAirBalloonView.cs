/*
 * Animates the hot air balloon tool. It moves to one end of the used side's boxes, ties each
 * erased number to a rope in turn, sweeps across and leaves the screen along a wavy path, then
 * restores and destroys the numbers and itself. UseThePowerVisually first runs InitOperations,
 * which stores the number views, direction, endpoints and exitPath in fields; ActualAnimation's
 * timed sequence then reads those fields. numeToErase, Roppes and the attach point's hinges share
 * one index, so any list reversal must keep them matched to the travel direction.
 */
using System;
using System.Collections.Generic;
using DG.Tweening;
using ObreMex;
using ObreMex.SuperInvoke;
using ObreMex.Utils.Lerping;
using ObreMex.Utils.Random;
using strange.extensions.mediation.impl;
using UnityEngine;

public class HotAirBalloonView : View
{
	/// <summary>
	/// Spaces the rope attachments: each box step in MakeNumesFlyable waits this value divided by
	/// twice the side's box count, so 1 s over 4 boxes gives 0.125 s.
	/// </summary>
	public float bigBaloonSideMovementDuration = 1f;

	private readonly Vector3 startOffsetSide1 = new Vector3(-0.11f, 0f);

	private readonly Vector3 endOffsetSide1 = new Vector3(0.11f, 0f);

	private readonly Vector3 startOffsetSide2 = new Vector3(0.08f, -0.08f);

	private readonly Vector3 endOffsetSide2 = new Vector3(-0.05f, 0.07f);

	private readonly Vector3 startOffsetSide3 = new Vector3(0.05f, 0.07f);

	private readonly Vector3 endOffsetSide3 = new Vector3(-0.08f, -0.08f);

	/// <summary>
	/// Exit areas: a random point inside one of them becomes the end of the exit path, and the side
	/// and travel direction choose left or right.
	/// </summary>
	private readonly Rettangolo RETTANGOLO_EXIT_FROM_SCENE_LEFT = new Rettangolo(new Vector2(-0.2f, 1.45f), new Vector2(0.3f, 1.46f));

	private readonly Rettangolo RETTANGOLO_EXIT_FROM_SCENE_RIGHT = new Rettangolo(new Vector2(0.7f, 1.45f), new Vector2(1.2f, 1.46f));

	public float startPositionTime = 0.2f;

	public float exitFromSceneTime = 0.5f;

	private const float NUME_BOX_COLLIDER_SIZE_X_IN_FLYING = 10f;

	private const float NUME_BOX_COLLIDER_SIZE_Y_IN_FLYING = 15f;

	private const int SL_ORDER_TO_ADD = 100;

	[HideInInspector]
	public CommonMTBehavior commonMtBehavior;

	/// <summary>
	/// Number views to lift, indexed alongside Roppes and the attach hinges; the list is reversed
	/// whenever the balloon travels from the last box to the first.
	/// </summary>
	private List<FullNumeView> numeToErase;

	private Vector3 startPosition;

	private Vector3 exitrFromScenePosition;

	private Vector3[] exitPath;

	private List<IDBoxes> myIDBoxesOfUsage;

	private IDSides mySideOfUsage;

	/// <summary>
	/// Needs at least as many ropes as erased numbers, because PrepareNumeForFly and
	/// DestroyAllStuff index it by number.
	/// </summary>
	public GameObject[] Roppes;

	public Transform NumesPH;

	public GameObject RopesAttachPoint;

	private GameObject mtUsageSpecialArea;

	private CircleCollider2D myCollider;

	/// <summary>
	/// MakeNumesFlyable reads only its length, which sets the step delay.
	/// </summary>
	private GameObject[] allBoxesInThatSide;

	private List<GameObject> usageBoxesInSide;

	private Vector3 arrivingPositionOfOnNumeTrajectory;

	private Rettangolo rettangoloToUse;

	protected override void Awake()
	{
		base.Awake();
		this.commonMtBehavior = base.GetComponent<CommonMTBehavior>();
		this.myCollider = base.GetComponent<CircleCollider2D>();
	}

	public void init()
	{
		this.commonMtBehavior.IdMagicTool = IDMagicTools.HOT_AIR_BALLOON;
		// GameObject.Find returns null when no object has this name, and the reparenting in
		// UseThePowerVisually would then fail.
		this.mtUsageSpecialArea = GameObject.Find("MT_USAGE_SPECIAL_AREA_PH");
	}

	/// <summary>
	/// Resets the sorting layer, scale and animator, and completes any DOTween tweens still on the
	/// transform so earlier motion does not carry into a new use.
	/// </summary>
	private void OnSpawned()
	{
		this.commonMtBehavior.ChangeSortingLayer(1601272119);
		base.gameObject.transform.localScale = Vector3.one;
		base.transform.DOComplete();
		this.commonMtBehavior.enableMasterAnimator();
	}

	public void UseThePowerVisually(IDSides sideOfUsage, List<IDBoxes> boxesOfUsage, int boxToHit)
	{
		base.transform.SetParent(this.mtUsageSpecialArea.transform);
		Waller.AnimationStarted(IDAnimations.MT4_HOTAIR_BALLOON_USE);
		// Marks the animation ended after only 0.1 s, well before the balloon's own sequence
		// finishes.
		SuperInvoke.Run(delegate
		{
			Waller.AnimationEnded(IDAnimations.MT4_HOTAIR_BALLOON_USE);
		}, 0.1f);
		InitOperations(sideOfUsage, boxesOfUsage, boxToHit);
		// Disabled so the balloon registers no further collisions while animating; DestroyAllStuff
		// re-enables it.
		myCollider.enabled = false;
		ActualAnimation();
	}

	/// <summary>
	/// Order matters: ChooseAnimationParams reads the box objects that GrabNumesToErase collects,
	/// and CalculateExitPath reads the start, arrival point and exit area that
	/// ChooseAnimationParams sets.
	/// </summary>
	private void InitOperations(IDSides sideOfUsage, List<IDBoxes> boxesOfUsage, int boxToHit)
	{
		this.myIDBoxesOfUsage = boxesOfUsage;
		this.mySideOfUsage = sideOfUsage;
		this.commonMtBehavior.disableMasterAnimator();
		this.commonMtBehavior.ChangeSortingLayer(1430862371);
		GrabNumesToErase(sideOfUsage, boxesOfUsage);
		ChooseAnimationParams(sideOfUsage, boxToHit);
		CalculateExitPath(sideOfUsage);
	}

	private void GrabNumesToErase(IDSides sideOfUsage, List<IDBoxes> boxesOfUsage)
	{
		numeToErase = new List<FullNumeView>();
		usageBoxesInSide = GPElementGOsFinder.GetTheseBoxesGOs(boxesOfUsage);
		allBoxesInThatSide = GPElementGOsFinder.GetBoxesOfSide(sideOfUsage);
		for (int i = 0; i < usageBoxesInSide.Count; i++)
		{
			GameObject gameObject = usageBoxesInSide[i];
			numeToErase.Add(gameObject.GetComponentInChildren<FullNumeView>());
		}
	}

	private void ChooseAnimationParams(IDSides mySideOfUsage, int boxToHit)
	{
		// Needs at least one box; the positions of the first and last boxes anchor the sweep.
		int index = usageBoxesInSide.Count - 1;
		Vector3 pathA = usageBoxesInSide[0].transform.position;
		Vector3 pathB = usageBoxesInSide[index].transform.position;
		switch (mySideOfUsage)
		{
		case IDSides.RIGHT:
		{
			Vector3 vector2 = pathA + new Vector3(0f, 25.5f);
			pathA = ResolutionUtilsStatic.toScreenPercentagePosition(vector2) + startOffsetSide1;
			pathB = ResolutionUtilsStatic.toScreenPercentagePosition(pathB + new Vector3(0f, 25.5f)) + endOffsetSide1;
			break;
		}
		case IDSides.UP:
		{
			pathA = ResolutionUtilsStatic.toScreenPercentagePosition(pathA + new Vector3(2f, 25.5f)) + startOffsetSide2;
			pathB = ResolutionUtilsStatic.toScreenPercentagePosition(pathB + new Vector3(2f, 25.5f)) + endOffsetSide2;
			rettangoloToUse = RETTANGOLO_EXIT_FROM_SCENE_RIGHT;
			break;
		}
		case IDSides.LEFT:
		{
			pathA = ResolutionUtilsStatic.toScreenPercentagePosition(pathA + new Vector3(-2f, 25.5f)) + startOffsetSide3;
			pathB = ResolutionUtilsStatic.toScreenPercentagePosition(pathB + new Vector3(-2f, 25.5f)) + endOffsetSide3;
			rettangoloToUse = RETTANGOLO_EXIT_FROM_SCENE_LEFT;
			// LEFT always runs last-to-first through action2, so the lists are flipped here to
			// match.
			Array.Reverse(allBoxesInThatSide);
			numeToErase.Reverse();
			break;
		}
		}
		// action sweeps from the first box to the last and action2 from the last to the first. For
		// RIGHT, each also picks the exit area on the side it heads toward, and action2 flips the
		// lists.
		Action action = delegate
		{
			this.startPosition = ResolutionUtilsStatic.toScreenPointPosition(pathA);
			this.arrivingPositionOfOnNumeTrajectory = ResolutionUtilsStatic.toScreenPointPosition(pathB);
			if (mySideOfUsage == IDSides.RIGHT)
			{
				this.rettangoloToUse = RETTANGOLO_EXIT_FROM_SCENE_RIGHT;
			}
		};
		Action action2 = delegate
		{
			this.startPosition = ResolutionUtilsStatic.toScreenPointPosition(pathB);
			this.arrivingPositionOfOnNumeTrajectory = ResolutionUtilsStatic.toScreenPointPosition(pathA);
			if (mySideOfUsage == IDSides.RIGHT)
			{
				this.rettangoloToUse = RETTANGOLO_EXIT_FROM_SCENE_LEFT;
				Array.Reverse(allBoxesInThatSide);
				numeToErase.Reverse();
			}
		};
		if (mySideOfUsage == IDSides.UP)
		{
			action();
			return;
		}
		if (mySideOfUsage == IDSides.LEFT)
		{
			action2();
			return;
		}
		if (mySideOfUsage == IDSides.RIGHT)
		{
			// RIGHT starts at the end that was hit: with 4 boxes, a hit of 3 starts at the last
			// box and exits left, and a middle hit picks a direction at random.
			if (boxToHit == 0)
			{
				action();
			}
			else if (boxToHit == index)
			{
				action2();
			}
			else
			{
				RandomUtil.ChooseInvoke(new Action[2] { action, action2 });
			}
		}
	}

	private void CalculateExitPath(IDSides side)
	{
		Vector3 screenStartPoint = arrivingPositionOfOnNumeTrajectory;
		Vector3[] exitTrajectory = new Vector3[0];
		switch (side)
		{
		case IDSides.RIGHT:
			// RIGHT passes 2f where UP and LEFT pass 1f; in both cases the wave runs from the
			// sweep's arrival point to a random point in the exit area.
			exitTrajectory = PathCreator.WavePathRegular(screenStartPoint, ResolutionUtilsStatic.toScreenPointPosition(rettangoloToUse.getInternalRandomPoint()), 4, OscillationType.COSTANT, 2f, false);
			break;
		case IDSides.UP:
		case IDSides.LEFT:
			exitTrajectory = PathCreator.WavePathRegular(screenStartPoint, ResolutionUtilsStatic.toScreenPointPosition(rettangoloToUse.getInternalRandomPoint()), 4, OscillationType.COSTANT, 1f, false);
			break;
		}
		// Prepends startPosition so the tween first sweeps from the start point across to the
		// wave.
		exitPath = new Vector3[exitTrajectory.Length];
		exitPath[0] = startPosition;
		for (int i = 1; i < exitTrajectory.Length; i++)
		{
			exitPath[i] = exitTrajectory[i - 1];
		}
	}

	private void ActualAnimation()
	{
		// Moves to the start, waits startPositionTime, then starts the rope attachments and the 2
		// s path tween together. It waits those 2 s before cleaning up, so the delay must match
		// the DOPath duration or cleanup fires early or late.
		SuperInvoke.CreateSequence().AddMethod(delegate
		{
			base.transform.DOMove(startPosition, startPositionTime);
		}).AddDelay(startPositionTime)
			.AddMethod(MakeNumesFlyable)
			.AddMethod(delegate
			{
				base.transform.DOPath(exitPath, 2f, PathType.CatmullRom).SetEase(Ease.OutSine);
			})
			.AddDelay(2f)
			.AddMethod(DestroyAllStuff)
			.Run();
	}

	private void MakeNumesFlyable()
	{
		ISuperInvokeSequence superInvokeSequence = SuperInvoke.CreateSequence();
		int num = 0;
		if (mySideOfUsage == IDSides.UP || mySideOfUsage == IDSides.LEFT)
		{
			superInvokeSequence.AddDelay(0.15f);
		}
		for (int i = 0; i < usageBoxesInSide.Count; i++)
		{
			IDBoxes idBoxFromBoxGOName = GONamesBijector.getIDBoxFromBoxGOName(usageBoxesInSide[i].name);
			if (isThereANumeInBox(idBoxFromBoxGOName))
			{
				// Copies the counter so each delegate keeps its own index instead of seeing the
				// final value of num.
				int tempNumesCounter = num;
				superInvokeSequence.AddMethod(delegate
				{
					// numeToErase may be reversed, so counter 0 picks the number at the end the
					// balloon starts from.
					PrepareNumeForFly(tempNumesCounter);
				});
				num++;
			}
			// For example, 3 boxes in the side and a 1 s duration give 1/6 s per box, or 0.5 s for
			// all three.
			superInvokeSequence.AddDelay(bigBaloonSideMovementDuration / (float)(allBoxesInThatSide.Length * 2));
		}
		superInvokeSequence.Run();
	}

	private bool isThereANumeInBox(IDBoxes idBoxes)
	{
		return myIDBoxesOfUsage.Contains(idBoxes);
	}

	private void PrepareNumeForFly(int i)
	{
		FullNumeView fullNumeView = numeToErase[i];
		fullNumeView.MakeMeFlyable();
		fullNumeView.changeMyBoxColliderSize(10f, 15f);
		fullNumeView.changeThisNumeSL(1430862371);
		// Sets orders of 0, 100, 200 and so on, so each later number draws above the earlier ones.
		fullNumeView.changeThisNumeSLOrderAdd(i * 100);
		fullNumeView.GetComponent<Rigidbody2D>().isKinematic = false;
		fullNumeView.transform.SetParent(mtUsageSpecialArea.transform);
		GameObject gameObject = Roppes[i];
		gameObject.SetActive(true);
		gameObject.GetComponent<HingeJoint2D>().connectedBody = fullNumeView.GetComponent<Rigidbody2D>();
		// The attach point's hinge i is enabled a moment after the rope connects, and the rope
		// mesh appears after 0.1 s.
		SuperInvoke.Run(delegate
		{
			HingeJoint2D[] components = RopesAttachPoint.GetComponents<HingeJoint2D>();
			components[i].enabled = true;
		}, 0.001f);
		SuperInvoke.Run(delegate
		{
			gameObject.GetComponent<MeshRenderer>().enabled = true;
		}, 0.1f);
	}

	/// <summary>
	/// Undoes every PrepareNumeForFly change for each number and destroys it, then re-enables the
	/// collider and destroys the tool.
	/// </summary>
	private void DestroyAllStuff()
	{
		for (int i = 0; i < numeToErase.Count; i++)
		{
			FullNumeView fullNumeView = numeToErase[i];
			fullNumeView.MakeMeNOTFlyable();
			fullNumeView.returnToInitialBoxColliderSize();
			fullNumeView.changeThisNumeSLOrderReset();
			fullNumeView.changeThisNumeSL(-886827595);
			fullNumeView.GetComponent<Rigidbody2D>().isKinematic = true;
			GameObject gameObject = Roppes[i];
			gameObject.GetComponent<MeshRenderer>().enabled = false;
			gameObject.GetComponent<HingeJoint2D>().connectedBody = null;
			gameObject.SetActive(false);
			HingeJoint2D[] components = RopesAttachPoint.GetComponents<HingeJoint2D>();
			for (int j = 0; j < components.Length; j++)
			{
				components[j].enabled = false;
			}
			fullNumeView.destroyTheNumeGO(false, 1f);
		}
		myCollider.enabled = true;
		this.commonMtBehavior.DestroyTheMt();
	}
}
