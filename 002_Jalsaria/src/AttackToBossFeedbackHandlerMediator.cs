/*
 * Connects the attack feedback view to four signals. On register the view builds its shake
 * settings. Each trip then updates the pending shake and sound, every boss hit plays them, the end
 * of an attack resets them, and the last-hit signal plays the death sound. OnRemove detaches
 * exactly the listeners that OnRegister added, so the view stops reacting once the mediator is
 * removed.
 */
using strange.extensions.mediation.impl;

public class AttackToBossFeedbackHandlerMediator : Mediator {
	
	#region Propertie
	[Inject]
	public AttackToBossFeedbackHandlerView attackToBossFeedbackHandlerView { get; set; }
	[Inject]
	public ThisIsTrisInfoOrlatoTODCDSignal thisIsTrisInfoOrlatoTodcdSignal {get; set;}
	[Inject]
	public BossHittedDDDSignal bossHittedDddSignal{get;set;}
	[Inject]
	public AttackToBossEndedDDDSignal attackToBossEndedDddSignal{get;set;}
	[Inject]
	public BossIsTakingLastAttackButItIsDiedDDDSignal bossIsTakingLastAttackButItIsDiedDDDSignal{get;set;}
	#endregion
	
	public override void OnRegister ()
	{
		attackToBossFeedbackHandlerView.Init();
		
		thisIsTrisInfoOrlatoTodcdSignal.AddListener(TripHappened);
		bossHittedDddSignal.AddListener(BossHitted);
		attackToBossEndedDddSignal.AddListener(OnAttackToBossEnded);
		bossIsTakingLastAttackButItIsDiedDDDSignal.AddListener(OnBossDied);
	}
	
	public override void OnRemove ()
	{
		thisIsTrisInfoOrlatoTodcdSignal.RemoveListener(TripHappened);
		bossHittedDddSignal.RemoveListener(BossHitted);
		attackToBossEndedDddSignal.RemoveListener(OnAttackToBossEnded);
		bossIsTakingLastAttackButItIsDiedDDDSignal.RemoveListener(OnBossDied);
	}
	
	// Functions
	private void TripHappened(TripInfoTO tripInfo){
		// Only the trip type is passed on; the rest of the trip info is ignored here.
		attackToBossFeedbackHandlerView.TripHappened(tripInfo.TrisType);
	}
	private void BossHitted()
	{
		attackToBossFeedbackHandlerView.OnBossHitted();
	}

	private void OnAttackToBossEnded(){
		attackToBossFeedbackHandlerView.OnAttackToBossEnd();
	}

	private void OnBossDied(){
		attackToBossFeedbackHandlerView.OnBossDied();
	}
}
