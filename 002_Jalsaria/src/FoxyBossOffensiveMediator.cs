/*
 * Same wiring as BossOffensiveMediator, but for a FoxyBossOffensiveView. It runs Init on register
 * and Attack on a throw request, and calls the view's UpdateInternalState on a turn start only
 * after the player's available moves dropped. ATripHappened in that window calls
 * DisableAttackForTheseMoves(1).
 */
using strange.extensions.mediation.impl;

public class FoxyBossOffensiveMediator : Mediator {
	[Inject]public FoxyBossOffensiveView foxyBossOffensiveView{ get; set;}
	[Inject]public ThrowOffensiveDDDSignal throwOffensiveDddSignal{ get; set;}
	[Inject]public StartTurnDCDSignal startTurnDcdSignal{ get; set;}
	[Inject]public AvailableMovesForPlayerDecreasedDDDSignal availableMovesForPlayerDecreasedDDDSignal{ get; set;}
	[Inject]public ATrisHappenedDDDSignal aTrisHappenedDDDSignal{ get; set;}

	//this variable is needed in order the boss not to get time going when it should
	private bool flag4AllowingUpdate;

	public override void OnRegister ()
	{
		foxyBossOffensiveView.Init();
		throwOffensiveDddSignal.AddListener( Attack );
		availableMovesForPlayerDecreasedDDDSignal.AddListener( activeflag );
		startTurnDcdSignal.AddListener( UpdateBossState );
		aTrisHappenedDDDSignal.AddListener( ATripHappened );
	}

	public override void OnRemove ()
	{
		throwOffensiveDddSignal.RemoveListener( Attack );
		availableMovesForPlayerDecreasedDDDSignal.RemoveListener( activeflag );
		startTurnDcdSignal.RemoveListener( UpdateBossState );
		aTrisHappenedDDDSignal.RemoveListener( ATripHappened );
	}

	private void Attack()
	{
		foxyBossOffensiveView.Attack();
	}

	/// <summary>
	/// Clearing the flag makes one turn start consume one move decrease. A later turn start with no
	/// new decrease leaves the view untouched.
	/// </summary>
	public void UpdateBossState() 
	{
		if (flag4AllowingUpdate) {
			foxyBossOffensiveView.UpdateInternalState ();
			flag4AllowingUpdate = false;
		}
	}

	private void activeflag() {
		flag4AllowingUpdate = true;
	}

	private void ATripHappened() {
		if (flag4AllowingUpdate) {
			foxyBossOffensiveView.DisableAttackForTheseMoves(1);
		}
	}
}
