/*
 * Runs a tutorial as an ordered list of moment factories, calling each factory only when its
 * moment becomes next and subscribing to the signal that matches its start trigger. When that
 * trigger fires, the earlier moment is reset, listeners are dropped, the following moment is armed
 * and the fired one is prepared through a signal. After the last moment fires, or at once for an
 * empty list, the tutorial-ended signal is dispatched.
 */
using Scripts.Tutorial.Models.Structures;
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;
using System.Collections.Generic;
using System;
using ObreMex.SuperInvoke;

public class BaseTutorialMomentCatcher : View
{
	[Inject]
	public LevelStartedDDDSignal levelStartedDddSignal { get; set; }

	[Inject]
	public NettePlayedMovesIncreaedDDDSignal nettePlayedMovesIncreasedDDDSignal { get; set; }

	[Inject]
	public BigButtonTappedDDDSignal bigButtonTappedDddSignal { get; set; }

	[Inject]
	public ThisIsTrisInfoOrlatoTODCDSignal thisIsTrisInfoOrlatoTodcdSignal { get; set; }

	[Inject]
	public EnableBigButtonDCDSignal enableBigButtonDcdSignal { get; set; }

	[Inject]
	public DisableBigButtonDCDSignal DisableBigButtonDcdSignal { get; set; }

	[Inject]
	public PrepareTutorialMomentSignal prepareTutorialMomentSignal { get; set; }

	[Inject]
	public ResetTutorialMomentsSignal resetTutorialMomentsSignal { get; set; }

	[Inject]
	public TutorialEndedDDDSignal TutorialEndedDddSignal { get; set; }

	/// <summary>
	/// The next index and next param describe the moment being awaited; actual is the moment that
	/// fired last.
	/// </summary>
	private int nextTutorialMomentIndex = 0;
	private TutMomentParamStructure actualTutorialMomentParam = null;
	private TutMomentParamStructure nextTutorialMomentParam = null;
	private bool bigButtonEnabled = false;

	/// <summary>
	/// Filled by subclasses before Initialize runs.
	/// </summary>
	protected List<Func<TutMomentParamStructure> > sequenzaTutorial = new List<Func<TutMomentParamStructure> >();

	/// <summary>
	/// Restarts from the first moment and arms its trigger at once.
	/// </summary>
	public void Initialize()
	{
		nextTutorialMomentIndex = 0;
		bigButtonEnabled = false;
		actualTutorialMomentParam = null;
		nextTutorialMomentParam = null;
		ListenForNextTutorialMoment(nextTutorialMomentIndex);
	}

	private void ListenForNextTutorialMoment(int listIndex)
	{
		if(listIndex < sequenzaTutorial.Count)
		{
			nextTutorialMomentParam = sequenzaTutorial[listIndex]();
			AddListener4NextMoment(nextTutorialMomentParam.GetStartTrigger());
		} else {
			TutorialEndedDddSignal.Dispatch();
		}
	}

	private void AddListener4NextMoment(TutorialTriggerID startMomentTriggerID)
	{
		// The big button stays enabled only across BIGTAP moments; consecutive BIGTAP moments do
		// not dispatch enable again.
		if(startMomentTriggerID != TutorialTriggerID.BIGTAP 
			&& bigButtonEnabled == true)
		{
			DisableBigButtonDcdSignal.Dispatch();
			bigButtonEnabled = false;
		}

		switch(startMomentTriggerID)
		{
			case TutorialTriggerID.GAMESTART:
				levelStartedDddSignal.AddListener(Triggered);
				break;
			case TutorialTriggerID.MOVES:
				nettePlayedMovesIncreasedDDDSignal.AddListener( TurnTriggerBridge );
				break;
			case TutorialTriggerID.BIGTAP:
				bigButtonTappedDddSignal.AddListener(Triggered);
				if(bigButtonEnabled == false)
				{
					enableBigButtonDcdSignal.Dispatch();
					bigButtonEnabled = true;
				}
				break;
			case TutorialTriggerID.TRIP:
				thisIsTrisInfoOrlatoTodcdSignal.AddListener( TripTriggerBridge );
				break;
			case TutorialTriggerID.BY_TIME:
				// Timed triggers subscribe to no signal, so RemoveListener has nothing to undo for
				// them.
				SuperInvoke.Run(Triggered, nextTutorialMomentParam.GetStartTriggerTime());
				break;
			case TutorialTriggerID.SPECIFICTRIGGER:
				nextTutorialMomentParam.GetSpecificTriggerSignal().AddListener(Triggered);
				break;
		}
	}

	private void RemoveListener()
	{
		levelStartedDddSignal.RemoveListener(Triggered);
		nettePlayedMovesIncreasedDDDSignal.RemoveListener(TurnTriggerBridge);
		bigButtonTappedDddSignal.RemoveListener(Triggered);
		thisIsTrisInfoOrlatoTodcdSignal.RemoveListener(TripTriggerBridge);

		// By now actual points to the moment that just fired, so its specific signal is the one
		// unsubscribed.
		if(actualTutorialMomentParam.GetStartTrigger() == TutorialTriggerID.SPECIFICTRIGGER )
		{
			actualTutorialMomentParam.GetSpecificTriggerSignal().RemoveListener(Triggered);
		}
	}

	private void TurnTriggerBridge(int turn)
	{
		// The dispatched count is one below the configured turn: a dispatch of 2 fires a moment
		// whose start turn is 3.
		turn++;
		if(turn == nextTutorialMomentParam.GetStartTriggerTurn())
		{
			Triggered();
		}
	}
	private void TripTriggerBridge(TripInfoTO tripInfo)
	{
		Triggered();
	}

	private void Triggered()
	{
		ResetTutorial(actualTutorialMomentParam);

		// Listeners are removed before the next moment is armed, so the new subscription survives;
		// the fired moment is prepared last.
		nextTutorialMomentIndex ++;
		actualTutorialMomentParam = nextTutorialMomentParam;
		RemoveListener();
		ListenForNextTutorialMoment(nextTutorialMomentIndex);

		PrepareTutorial(actualTutorialMomentParam);
	}

	private void PrepareTutorial(TutMomentParamStructure momentParam)
	{
		prepareTutorialMomentSignal.Dispatch(momentParam);
	}

	private void ResetTutorial(TutMomentParamStructure momentParam)
	{
		if(momentParam != null)
		{
			resetTutorialMomentsSignal.Dispatch(momentParam);
		}
	}
}
