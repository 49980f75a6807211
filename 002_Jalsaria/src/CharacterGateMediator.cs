/*
 * Connects CharacterGateView to four Strange signals. A color signal tints the kindly ring, the
 * foxy boss attack start and end signals crossfade between the evil and kindly gates, and a toggle
 * signal snaps the view to the evil gate. OnRegister runs the view's Init before adding listeners,
 * so the toggle name is set before any toggle can arrive. OnRemove drops the same four handlers.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using System.Collections.Generic;

public class CharacterGateMediator : Mediator {

	[Inject] public CharacterGateView characterGateView { get; set; }
	[Inject] public SetCharacterGateColorDDDSignal setCharacterGateColorDDDSignal { get; set; }
	[Inject] public FoxyBossAttackInGraphicNowDDDSignal foxyBossAttackInGraphicNowDddSignal { get; set; }
	[Inject] public FoxyBossHasFinishedAttackInGraphicsNowDDDSignal foxyBossHasFinishedAttackInGraphicsNowDDDSignal { get; set; }
	[Inject] public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

	public override void OnRegister () {
		characterGateView.Init ();

		setCharacterGateColorDDDSignal.AddListener (setCharacter_KINDLY_ColoredGateColor);
		foxyBossAttackInGraphicNowDddSignal.AddListener (onStartFoxyBossAttack);
		foxyBossHasFinishedAttackInGraphicsNowDDDSignal.AddListener (onEndFoxyBossAttack);
		toggleStateDDDSignal.AddListener (ToggleIt);
	}

	public override void OnRemove () {
		setCharacterGateColorDDDSignal.RemoveListener (setCharacter_KINDLY_ColoredGateColor);
		foxyBossAttackInGraphicNowDddSignal.RemoveListener (onStartFoxyBossAttack);
		foxyBossHasFinishedAttackInGraphicsNowDDDSignal.RemoveListener (onEndFoxyBossAttack);
		toggleStateDDDSignal.RemoveListener (ToggleIt);
	}

	private void setCharacter_KINDLY_ColoredGateColor(Color color){
		characterGateView.setColoredGateColor (color);
	}

	/// <summary>
	/// The attack list is ignored; every attack start fades in the evil gate.
	/// </summary>
	private void onStartFoxyBossAttack(List<BossAttackParam> bossAttackPowers){
		characterGateView.FadeToTheEVILGate ();
	}

	private void onEndFoxyBossAttack(){
		characterGateView.FadeToTheKINDLYGate ();
	}

	/// <summary>
	/// Acts only when ToggleeUtility.amITheOne accepts this view for the signal's name and the
	/// state is Toggle_ON; any other state leaves the gate as it is.
	/// </summary>
	private void ToggleIt (GOToggleeName goToggleeName, ToggleState toggleState) {
		if (ToggleeUtility.amITheOne (characterGateView, goToggleeName)) {
			if (toggleState == ToggleState.Toggle_ON) {
				characterGateView.InitializeEVILGate();
			}
		}
	}
}
