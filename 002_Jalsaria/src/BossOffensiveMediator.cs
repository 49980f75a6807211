/*
 * Connects the boss view to game signals. On register it runs the view's Init, forwards throw
 * requests to its Attack, and advances the view's counters on a turn start only if the player's
 * available moves dropped since the last advance. An ATrisHappenedDDDSignal arriving in that
 * window adds one blocked update.
 */
using strange.extensions.mediation.impl;

public class BossOffensiveMediator : Mediator 
{
	[Inject]public BossOffensiveView bossOffensiveView{ get; set;}
	[Inject]public ThrowOffensiveDDDSignal throwOffensiveDddSignal{ get; set;}
	[Inject]public StartTurnDCDSignal startTurnDcdSignal{ get; set;}
	[Inject]public AvailableMovesForPlayerDecreasedDDDSignal availableMovesForPlayerDecreasedDDDSignal{ get; set;}
	[Inject]public ATrisHappenedDDDSignal aTrisHappenedDDDSignal{ get; set;}

	//this variable is needed in order the boss not to get time going when it should
	private bool flag4AllowingUpdate;

	public override void OnRegister ()
	{
		bossOffensiveView.Init();
		throwOffensiveDddSignal.AddListener( Attack );
		availableMovesForPlayerDecreasedDDDSignal.AddListener( activeflag );
		startTurnDcdSignal.AddListener( UpdateBossState );
		aTrisHappenedDDDSignal.AddListener( ATripHappened );
	}

	public override void OnRemove ()
	{
		throwOffensiveDddSignal.RemoveListener( Attack );
		availableMovesForPlayerDecreasedDDDSignal.RemoveListener( activeflag);
		startTurnDcdSignal.RemoveListener( UpdateBossState );
		aTrisHappenedDDDSignal.RemoveListener( ATripHappened );
	}

	private void Attack()
	{
		bossOffensiveView.Attack();
	}

	/// <summary>
	/// Runs on every turn start. The flag makes the boss counters advance once per move decrease
	/// rather than on every turn start, and clearing it closes the window in which ATripHappened
	/// can block an attack.
	/// </summary>
	public void UpdateBossState() 
	{
		if (flag4AllowingUpdate) {
			bossOffensiveView.UpdateInternalState ();
			flag4AllowingUpdate = false;
		}
	}

	private void activeflag() {
		flag4AllowingUpdate = true;
	}

	/// <summary>
	/// Acts only between a move decrease and the next turn start, so the added block is in place
	/// before UpdateInternalState runs.
	/// </summary>
	private void ATripHappened() {
		if (flag4AllowingUpdate) {
			bossOffensiveView.DisableAttackForTheseMoves(1);
		}
	}
}
