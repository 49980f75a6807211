/*
 * Connects the boss life bar view to gameplay signals. Life percentage changes resize the bars. An
 * attack that reports damage starts blinking. Blinking stops on either the normal end signal or
 * the last-hit signal, because after a killing attack only the last-hit signal is dispatched. A
 * toggle-on for this view refills the bar to full. OnRemove detaches every listener that
 * OnRegister added.
 */
using strange.extensions.mediation.impl;

public class BossBarLifeMediator : Mediator {
	
	#region Propertie
	[Inject]
	public BossBarLifeView bossBarLifeView {get;set;}
	[Inject]
	public BossLifePercentageChangedDDDSignal bossLifePercentageChangedDDDSignal {get;set;}
	[Inject]
	public AttackToBossAnimationStartedWithDamageDDDSignal attackToBossAnimationStartedWithDamageDDDSignal { get; set; }
	[Inject]
	public AttackToBossEndedDDDSignal attackToBossEndedDddSignal { get; set; }
	[Inject]
	public BossIsTakingLastAttackButItIsDiedDDDSignal bossIsTakingLastAttackButItIsDiedDDDSignal { get; set; }
	[Inject]
	public ToggleStateDDDSignal toggleStateDDDSignal {get;set;}
	#endregion
	
	public override void OnRegister ()
	{
		bossBarLifeView.Init();
		bossLifePercentageChangedDDDSignal.AddListener(bossLifePercentageChanged);
		attackToBossAnimationStartedWithDamageDDDSignal.AddListener(onBossTakingAttackWithDamage);
		attackToBossEndedDddSignal.AddListener(onBossTakingAttackFinished);
		bossIsTakingLastAttackButItIsDiedDDDSignal.AddListener(onBossTakingAttackFinished);
		toggleStateDDDSignal.AddListener(ToggleIt);
	}
	
	public override void OnRemove ()
	{
		bossLifePercentageChangedDDDSignal.RemoveListener(bossLifePercentageChanged);
		attackToBossAnimationStartedWithDamageDDDSignal.RemoveListener(onBossTakingAttackWithDamage);
		attackToBossEndedDddSignal.RemoveListener(onBossTakingAttackFinished);
		bossIsTakingLastAttackButItIsDiedDDDSignal.RemoveListener(onBossTakingAttackFinished);
		toggleStateDDDSignal.RemoveListener(ToggleIt);
	}

	private void bossLifePercentageChanged(float currentBossLifePercentage){	
		bossBarLifeView.changeBossEnergyBarInView(currentBossLifePercentage);	
	}
	
	/// <summary>
	/// An attack where any box is armor-blocked reports false, so the bar does not blink at all.
	/// </summary>
	private void onBossTakingAttackWithDamage(bool thereIsDamage){
		if (thereIsDamage) {
			bossBarLifeView.activateTheBlinkingEffect();
		}
	}
	
	private void onBossTakingAttackFinished(){
		bossBarLifeView.deactivateTheBlinkingEffect();
	}
	private void ToggleIt(GOToggleeName goToggleeName, ToggleState toggleState){
		// Acts only when the toggle targets this view and switches it on; toggle-off leaves the
		// bar untouched.
		if(ToggleeUtility.amITheOne(bossBarLifeView,goToggleeName)&&toggleState==ToggleState.On)
		{
			bossBarLifeView.InitializeBossBarLife();
		}
	}
}
