/*
 * Forwards animator, idle and hat calls to the sibling BossCommonView, which Start fetches and
 * initializes with hasHat true, so none of these calls work before Start runs.
 * cappelloSleepManager and endCappelloAnimation both end up in endHatAnimation.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class MentoreView : View {

	private BossCommonView baseBossCommonView;
	private bool hasHat = true;

	public void init(){
		
	}

	protected override void Start(){
		base.Start ();

		baseBossCommonView = GetComponent<BossCommonView> ();

		baseBossCommonView.initializations (hasHat);
	}

	public void idleReturningStateSelector(){
		baseBossCommonView.SelectorOfIdleReturningState ();
	}

	public void playThisStateOnAnimatorNow(string trigger){
		baseBossCommonView.playThisStateOnAnimatorNow (trigger);
	}

	public void cappelloTriggerManager () {
		baseBossCommonView.hatTriggerManager ();
	}

	public void cappelloSleepManager () {
		baseBossCommonView.endHatAnimation ();
	}

	public void endCappelloAnimation(){
		baseBossCommonView.endHatAnimation ();
	}

}
