/*
 * Forwards animator and idle calls to the sibling BossCommonView, which Start fetches and
 * initializes without a hat; calls made before Start would find baseBossCommonView still null.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class JustyManView : View {

	private BossCommonView baseBossCommonView;
	private bool hasHat = false;

	protected override void Start(){
		base.Start ();

		baseBossCommonView = GetComponent<BossCommonView> ();

		baseBossCommonView.initializations (hasHat);
	}

	public void init(){

	}
		
	public void idleReturningStateSelector(){
		baseBossCommonView.SelectorOfIdleReturningState ();
	}

	public void playThisStateOnAnimatorNow (string trigger) {
		baseBossCommonView.playThisStateOnAnimatorNow (trigger);
	}
}
