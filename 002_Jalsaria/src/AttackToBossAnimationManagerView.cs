/*
 * Animates an attack on the boss: for each box in the list it dispatches a collect-start signal,
 * waits, then spawns the box's numes near it, pops them in and flies them along a wave path to
 * random points inside a fixed screen rectangle around the boss. Each nume carries a DamageInfo.
 * When its path completes, an unblocked nume signals a hit, inflicts damage on the graphic boss
 * life model and is destroyed, while a blocked one bounces off screen. When the base class reports
 * that all numes have arrived, the sorting-order counter is reset and one end signal is chosen.
 * Init must run before an attack so the boss rectangle exists.
 */
using System.Collections.Generic;
using DG.Tweening;
using ObreMex.SuperInvoke;
using ObreMex.Utils.Lerping;
using UnityEngine;




public class AttackToBossAnimationManagerView : BaseCollectionLikeAnimationView{
	
	#region Propertie
	[Inject]
	public IGraphicBossLifeModel graphicBossLifeModel { get; set; }
	[Inject]
	public AttackToBossAnimationStartedWithDamageDDDSignal attackToBossAnimationStartedWithDamageDDDSignal { get; set; }
	[Inject]
	public BossHittedDDDSignal bossHittedDddSignal { get; set; }
	[Inject]
	public BossTakingDamageInThisPositionDDDSignal bossTakingDamageInThisPositionDDDSignal { get; set; }
	[Inject]
	public AttackToBossEndedDDDSignal attackToBossEndedDddSignal { get; set; }
	[Inject]
	public AttackToBossEndedWithoutInflictDamageDDDSignal attackToBossEndedWithoutInflictDamageDDDSignal { get; set; }
	[Inject]
	public BossIsTakingLastAttackButItIsDiedDDDSignal bossIsTakingLastAttackButItIsDiedDDDSignal { get; set; }
	[Inject]
	public SingleBoxCollectAnimationStartDDDSignal singleBoxCollectAnimationStartDddSignal { get; set; }
	[Inject]
	public PlaySoundFxDDDSignal playSoundFxDddSignal { get; set; }
	#endregion

	#region Inspector

	/// <summary>
	/// The pop first grows to MaxScaleInPopStart over PopDurationToStart, then settles to
	/// MaxScaleInPopFinal over PopDurationToFinal; with the defaults that is 1.8 at 0.3 s, then 1.5
	/// at 0.4 s.
	/// </summary>
	public float MaxScaleInPopStart = 1.8f;
	public float MaxScaleInPopFinal = 1.5f;
	public float PopDurationToStart = 0.3f;
	public float PopDurationToFinal = 0.1f;

	/// <summary>
	/// Used as three different delays: the gap between numes of one box, extra wait before
	/// AdviseBoss, and the wait before the end signal.
	/// </summary>
	public float NumeSpawnRate = 0.2f;
	public float TimeBetweenSingleNume = 0.2f;
	public float MoveTiming = 0.65f;
	public Ease MoveEasing = Ease.OutExpo;

	public float WaitBeforeStartFlyng = 0.3f;
	
	#endregion

	#region Private
	
	/// <summary>
	/// Incremented twice per nume, once for the sprite and once for the number, so later numes draw
	/// above earlier ones: the first nume gets 11 and 12, the second 13 and 14.
	/// </summary>
	private int numeNumberOrderLayer = FIRST_NUMBER_ORDER_LAYER;
	/// <summary>
	/// Expressed in screen percentages and built by GrabBossPosition; every nume picks its own
	/// random end point inside it.
	/// </summary>
	private Rettangolo bossRectPosition;
	/// <summary>
	/// Set by Initialize to 60% of the canvas width; BounceAway negates it at random to pick the
	/// left or right side.
	/// </summary>
	private float bounceXDestination;
	private float bounceYDestinationRange;
	private bool bossPositionInitialized;

    /// <summary>
    /// Stays true until at least one unblocked nume reaches the boss; decides which end signal is
    /// dispatched.
    /// </summary>
    private bool NoAttack;
	#endregion

	#region Constant

	/// <summary>
	/// World-unit offsets from the box position giving a 20 by 30 spawn rectangle centred on the
	/// box.
	/// </summary>
	private const float SpawnEdgeX1 = 10f;
	private const float SpawnEdgeY1 = 15f;
	private const float SpawnEdgeX2 = -10f;
	private const float SpawnEdgeY2 = -15f;
	
	/// <summary>
	/// Boss target rectangle in screen percentages: x from 0.46 to 0.54, y from 0.81 to 0.94.
	/// </summary>
	private const float BossEdgeX1 = 0.46f;
	private const float BossEdgeY1 = 0.94f;
	private const float BossEdgeX2 = 0.54f;
	private const float BossEdgeY2 = 0.81f;
	
	private const float BOUNCE_Y_DESTINATION_RANGE_PERCENT = 0.15f;
	private const float BOUNCE_DURATION = 0.4f;
	private const float BOUNCE_ROTATION_SPEED = 900;
	
	private const int FIRST_NUMBER_ORDER_LAYER = 11;
	
	#endregion

	public void Init(){
		GrabBossPosition();
	}

	public void Initialize() {
		base.Initialize();
		
		animationId = IDAnimations.A10_ATTACK_TO_BOSS_ANIM;

		// For a 1080 by 1920 canvas this gives bounceXDestination 648 and a vertical bounce range
		// of plus or minus 288.
		var size = CameraHelper.getCurrentCanvasSize();
		bounceXDestination = size.x / 2 * 1.2f;
		bounceYDestinationRange = size.y * BOUNCE_Y_DESTINATION_RANGE_PERCENT;

        NoAttack=true;
	}
	
	/// <summary>
	/// All boxes are queued in one sequence: collect signal, TimeBetweenSingleNume wait, box
	/// animation, then the next box's signal straight after. An empty list queues nothing but still
	/// dispatches true.
	/// </summary>
	public void ExecuteAttackToBossAnimation(List<AttackToBossInfo> attackToBossInfos){
		NoAttack=true;
		ISuperInvokeSequence attackToBossSequence=SuperInvoke.CreateSequence();

		// Ends true only if no box is blocked by either armor; one blocked box makes the whole
		// attack report no damage.
		bool attackHasDamage=true;
		
		for (int i = 0; i < attackToBossInfos.Count; i++) {
			AttackToBossInfo singleBoxInfo=attackToBossInfos[i];

			attackToBossSequence.AddMethod(
				()=> {
					singleBoxCollectAnimationStartDddSignal.Dispatch(singleBoxInfo.Quantity,singleBoxInfo.NumeColor,singleBoxInfo.IdBox, 
					                                                 singleBoxInfo.MultiplierStateBeforeTrip);
				});
			
			attackToBossSequence.AddDelay(TimeBetweenSingleNume);
			
			attackToBossSequence.AddMethod(()=>ExecuteSingleBoxAnimation(singleBoxInfo));
			
			attackHasDamage &= !(singleBoxInfo.BlockedByColorArmor || singleBoxInfo.BlockedByPowerArmor);
		}
		
		// Dispatched before the sequence runs, so listeners learn the outcome before any nume
		// appears.
		attackToBossAnimationStartedWithDamageDDDSignal.Dispatch (attackHasDamage);
		
		attackToBossSequence.Run();

	}
	
	/// <summary>
	/// Execute single box animation.
	/// </summary>
	/// <param name="attackInfo"></param>
	private void ExecuteSingleBoxAnimation(AttackToBossInfo attackInfo){

		// All of this box's numes are counted in before any is spawned, so the end check in
		// OnPathCompleted cannot fire between two spawns.
		CheckIfCollectionLikeAnimationStarted ();
		AddNumesInTravel (attackInfo.Quantity);

		ISuperInvokeSequence singleBoxSequence=SuperInvoke.CreateSequence ();
		
		Vector3 boxPosition=GPElementGOsFinder.GetSingleBoxGo(attackInfo.IdBox).transform.position;

		Rettangolo spawnArea=GetSpawnArea(boxPosition);
		
		// For Every Nume:
		for (int i = 0; i < attackInfo.Quantity; i++) {
			
			// The first nume spawns at once and each later one waits NumeSpawnRate; with Quantity
			// 3 and 0.2 they appear at 0, 0.2 and 0.4 s.
			if(i==0){// Add first numes:
				singleBoxSequence.AddMethod(()=>
				             RunSingleNumeAnimation(attackInfo,boxPosition,
				            ResolutionUtilsStatic.toScreenPointPosition(spawnArea.getInternalRandomPoint())));
			}else{
				singleBoxSequence.AddMethod(()=>RunSingleNumeAnimation(attackInfo,boxPosition,
				                            ResolutionUtilsStatic.toScreenPointPosition(spawnArea.getInternalRandomPoint())),
				                            NumeSpawnRate);
			}
			
		}
		
		singleBoxSequence.Run();
	}
	
	/// <summary>
	/// Builds one nume: picks a random end point at the boss, makes a wave path from the spawn
	/// point to it, creates its container and runs the pop-then-fly sequence.
	/// </summary>
	private void RunSingleNumeAnimation(AttackToBossInfo attackInfo, Vector3 boxPosition, Vector3 spawnPosition){

		var sequence = SuperInvoke.CreateSequence();
		Vector2 endPosition = GetRandomOffsetAroundBossPosition();
		GameColors numeColor = attackInfo.NumeColor;
		Vector3[] path = PathCreator.WavePathRegular(spawnPosition, endPosition,1, OscillationType.COSTANT,20, false);
		
		DamageInfo damageInfo = new DamageInfo()
		{
			Damage = attackInfo.Damage,
			BlockedByPowerArmor = attackInfo.BlockedByPowerArmor,
			BlockedByColorArmor = attackInfo.BlockedByColorArmor
		};
		
		Transform numeContainer = CreateContainer().transform;
		// Starting at zero scale lets the DOScale pop grow the nume from nothing.
		numeContainer.localScale = UnityEngine.Vector3.zero;
		
		ICollectAnimationContainer containerScript = numeContainer.GetComponent<ICollectAnimationContainer>();
		
		containerScript.Initialize(numeColor, boxPosition, path);
		containerScript.SetSpriteColor(numeNumberOrderLayer++);
		// The container calls OnPathCompleted with this DamageInfo when its path ends, which is
		// where damage is applied.
		containerScript.SetOnCompleteCallback(OnPathCompleted, damageInfo);
		
		containerScript.SetNumber(attackInfo.NumeNumber, numeNumberOrderLayer++);

		sequence.AddMethod(()=>{
			playSoundFxDddSignal.Dispatch("NumePoppingAttack");
		},0)
		.AddMethod(()=>{
			numeContainer.DOMove(spawnPosition, PopDurationToStart + PopDurationToFinal).SetEase(MoveEasing);})
		.AddMethod(()=>{
		    numeContainer.DOScale(new Vector3(MaxScaleInPopStart, MaxScaleInPopStart), PopDurationToStart).OnComplete( 
		    ()=> numeContainer.DOScale(new Vector3(MaxScaleInPopFinal, MaxScaleInPopFinal), PopDurationToFinal));
        }).AddDelay(WaitBeforeStartFlyng)
		.AddMethod(containerScript.StartAnimation)
		.AddMethod(()=>AdviseBoss(endPosition,damageInfo.Blocked),0.5f + NumeSpawnRate)
		.Run();
		
	}

	private void AdviseBoss(Vector2 endPos, bool attackBlocked){
		
		if(!attackBlocked){
			bossTakingDamageInThisPositionDDDSignal.Dispatch(endPos);
		}

	}
	
	/// <summary>
	/// Runs once per nume. Damage comes only from unblocked numes; blocked ones bounce away and are
	/// destroyed when the bounce ends.
	/// </summary>
	private void OnPathCompleted(GameObject container, object damageInfo){

		DamageInfo info = (DamageInfo) damageInfo;
		
		if(!info.Blocked){

			bossHittedDddSignal.Dispatch();
			graphicBossLifeModel.InflictDamage(info.Damage);
			DestroyContainer(container);
			NoAttack=false;
		}
		
		else{
			BounceAway(container);
		}
		
	    // Marks this nume as arrived in the base class; must run before the ended check below.
	    OnPathCompleted();

		if (IsCollectionLikeAnimationEnded()) {
			numeNumberOrderLayer = FIRST_NUMBER_ORDER_LAYER;
			
			// A living boss gets a delayed end signal, with or without damage depending on
			// NoAttack. A dead boss gets only the last-hit signal and no end signal.
			if (!graphicBossLifeModel.isBossDied ()) {
                if (NoAttack) {
                    SuperInvoke.Run (TheAttackToBossHasEndedWithoutInflictDamage, NumeSpawnRate);
                } else {
                    SuperInvoke.Run (TheAttackToBossHasEnded, NumeSpawnRate);
                }
			} else {

				// This dispatch is necessary because of the problem of the 'Last hit'.
				bossIsTakingLastAttackButItIsDiedDDDSignal.Dispatch();
			}
			
		}
	}

	private void TheAttackToBossHasEnded(){
		attackToBossEndedDddSignal.Dispatch();
	}

    private void TheAttackToBossHasEndedWithoutInflictDamage(){
        attackToBossEndedWithoutInflictDamageDDDSignal.Dispatch();
    }
	
	/// <summary>
	/// Resets scale to 1, picks a side at random and flies to the screen edge at a y within
	/// bounceYDestinationRange of the current height, spinning 900 degrees one way or the other,
	/// then destroys the container.
	/// </summary>
	private void BounceAway(GameObject container){
		
	    container.transform.localScale = UnityEngine.Vector3.one;
		
		int random = UnityEngine.Random.Range(0, 2);
		float bounceXDestination = random == 0 ? this.bounceXDestination * -1 : this.bounceXDestination;
		float bounceYDestination = container.transform.position.y + UnityEngine.Random.Range(-bounceYDestinationRange, bounceYDestinationRange);
	    float rotationSpeed = random == 0 ? -900.0f : BOUNCE_ROTATION_SPEED;
		
		// DOComplete finishes tweens still running on the transform, such as the pop, so they
		// cannot override the bounce.
		container.transform.DOComplete();
		
		container.transform.DORotate(new UnityEngine.Vector3 (0, 0, rotationSpeed), BOUNCE_DURATION, RotateMode.FastBeyond360);
		container.transform.DOMove(new Vector3(bounceXDestination, bounceYDestination), BOUNCE_DURATION)
			.OnComplete((() =>DestroyContainer(container)));
	}

	#region Utilities
	
	/// <summary>
	/// Returns the box spawn rectangle in screen percentages, the same space as the boss rectangle.
	/// </summary>
	private Rettangolo GetSpawnArea(Vector3 position){

		Vector3 SpawnEdge1 = new Vector3(position.x + SpawnEdgeX1, position.y + SpawnEdgeY1);
		Vector3 SpawnEdge2 = new Vector3(position.x + SpawnEdgeX2, position.y + SpawnEdgeY2);
		
		Rettangolo result = new Rettangolo( SpawnEdge1.toScreenPercentagePosition(), SpawnEdge2.toScreenPercentagePosition());
		return result;
	}
	
	private void GrabBossPosition(){
		
		bossRectPosition = new Rettangolo (new Vector2 (BossEdgeX1, BossEdgeY1), new Vector2 (BossEdgeX2, BossEdgeY2));
		
	}

	private Vector2 GetRandomOffsetAroundBossPosition(){
		
		return ResolutionUtilsStatic.toScreenPointPosition(bossRectPosition.getInternalRandomPoint ());
	}

	#endregion

	/// <summary>
	/// Per-nume damage payload; Blocked is true if either armor blocked the box.
	/// </summary>
	private class DamageInfo {
		
		public float Damage { get; set; }
		
		public bool Blocked { get { return BlockedByColorArmor || BlockedByPowerArmor; } }
		
		public bool BlockedByPowerArmor { get; set; }
		
		public bool BlockedByColorArmor { get; set; }
		
	}
}
