/*
 * Decides when the boss attacks and what it throws. Init loads the level's BossPowers. Each
 * UpdateInternalState call lowers the attack countdown and the block counter, and when every check
 * passes it dispatches the BOSS turner. The last check picks powers on the board between the start
 * and stop simulation signals and stores them in powersToThrow. Attack later sends them through
 * TheBossWantsShootSignal and draws a new countdown.
 */
using System;
using System.Collections.Generic;
using strange.extensions.mediation.impl;
using ObreMex.Utils.Random;
using UnityEngine;

public class BossOffensiveView : View
{
	protected SpawnRate<IDMagicTools>[] powers;
	private List<BossAttackParam> powersToThrow;

	private int attackFrequencyMetaInf;
	private int attackFrequencyMetaSup;

	private int attackCountDown;

	private int multipleAttackMetaInf;
	private int multipleAttackMetaSup;

	/// <summary>
	/// Attacks are blocked while this is 0 or more. It starts at 0, so the first update takes it to
	/// -1.
	/// </summary>
	protected int attackDeallowCounter;

	private bool dontRepeatPowersInSameAttack;
	private bool areMultipleAttacksOnSameBoxAllowed;

	//serve per bloccare il lancio di powers sulla stessa casella
	private List<IDBoxes> targetBoxes;

	//serve per tener pronto una array di usciata da mettere in targetBoxes
	private IDBoxes[] allTargetBoxes;

	[Inject]public IMTSpawnRulesBijector mtSpawnRulesBijector{ get; set;}
	[Inject]public IBossPowerRuleBijector bossPowerRuleBijector{ get; set; }
	[Inject]public IBossLifeModel bossLifeModel{ get; set; }
	[Inject]public ICurrentLevelInfoModel currentLevelInfoModel{ get; set; }

	[Inject]public StartSimulationModeSignal startSimulationModeSignal{ get; set; }
	[Inject]public StopSimulationModeSignal stopSimulationModeSignal{ get; set; }

	[Inject]public TheBossWantsShootSignal theBossWantsShootSignal{ get; set; }

	[Inject]public SetTurnerSignal setThisTurnerSignal{ get; set;}

	[PostConstruct]
	public void Postor() {
		allTargetBoxes = GrabAllTargetBoxes ();
	}

	public virtual void Init () 
	{
		BossPowers bossPowers = LevelSettingsDataBanker.GetDefeatBossTargetParam (currentLevelInfoModel.LevelNumber).BossPowers;
		SetBossPowers (bossPowers);
	}

	protected void SetBossPowers(BossPowers bossPowers) {
		powers = bossPowers.GetPowersSpawnRates ();
		attackFrequencyMetaInf = bossPowers.GetAttackFrequencyMetaInf ();
		attackFrequencyMetaSup = bossPowers.GetAttackFrequencyMetaSup ();
		attackCountDown = GetMovesForNextAttack ();
		multipleAttackMetaInf = bossPowers.GetMultipleAttackMetaInf ();
		multipleAttackMetaSup = bossPowers.GetMultipleAttackMetaSup ();
		dontRepeatPowersInSameAttack = bossPowers.GetDontReapeatPowersInSameAttack ();
		areMultipleAttacksOnSameBoxAllowed = bossPowers.AreMultipleAttacksOnSameBoxAllowed ();
	}

	public void UpdateInternalState () 
	{
		attackCountDown--;
		attackDeallowCounter--;
		if (IsTimeToAttack ()) {
			setThisTurnerSignal.Dispatch (IDTurner.BOSS);
		}
	}

	public void DisableAttackForTheseMoves(int moves) {
		// A negative counter is reset rather than added to, so earlier free updates do not cancel
		// the block. For example, from -3 with moves 1 it becomes 1; the next update makes it 0
		// (still blocked) and the one after makes it -1.
		attackDeallowCounter = (attackDeallowCounter < 0)? moves : attackDeallowCounter + moves ;
	}

	protected virtual bool IsTimeToAttack () {
		// BoardStateAllowAttack stays last because && skips it unless the cheaper checks pass, and
		// it has the side effect of refilling powersToThrow.
		return (powers.Length > 0)
			&& !bossLifeModel.IsDead ()
			&& attackDeallowCounter < 0
			&& IsMyTurnToAttack ()
			&& BoardStateAllowAttack ();
	}

	/// <summary>
	/// Sends the powersToThrow left by the last IsTimeToAttack call that reached
	/// BoardStateAllowAttack. The countdown is redrawn only here, so until an attack it keeps
	/// falling below zero and IsMyTurnToAttack stays true.
	/// </summary>
	public void Attack () {
		attackCountDown = GetMovesForNextAttack ();
		theBossWantsShootSignal.Dispatch (powersToThrow);
	}

	protected bool IsMyTurnToAttack () {
		return (attackCountDown <= 0);
	}

	protected bool BoardStateAllowAttack () {
		// Each HitBox in the choice can change what later rule checks see, which is why the choice
		// runs between the start and stop simulation signals.
		startSimulationModeSignal.Dispatch ();
		powersToThrow = ChoosePowersToThrow();
		stopSimulationModeSignal.Dispatch ();
		return powersToThrow.Count > 0;
	}

	private List<BossAttackParam> ChoosePowersToThrow () {
		targetBoxes = new List<IDBoxes>( allTargetBoxes );
		List<BossAttackParam> powersChosen = new List<BossAttackParam>();
		// Random.Range with ints excludes its max, hence the +1. For example, inf 2 and sup 3
		// yield 2 or 3 targets; a target of 0 or less returns an empty list.
		int targetNumber = UnityEngine.Random.Range(multipleAttackMetaInf, multipleAttackMetaSup + 1);
		int counter = 0;
		List<SpawnRate<IDMagicTools>> actualBossPowers = new List<SpawnRate<IDMagicTools>>( powers );
		// The loop ends because each pass either counts a hit or removes one pool entry. An empty
		// pool ends it with fewer hits than targetNumber.
		while (counter < targetNumber && actualBossPowers.Count > 0) {
			IDMagicTools idMagicTools = RandomUtil.ChooseByRate<IDMagicTools> (actualBossPowers);
			IMTSpawnRule mtSpawnRule = mtSpawnRulesBijector.GetSpawnRule (idMagicTools);

			if (mtSpawnRule.IsSpawnable ()) 
			{
				IBossPowerRule powerRule = bossPowerRuleBijector.GetPowerRule (idMagicTools);
				IDBoxes boxToHit;

				if (IsThereValidBoxToHitWithoutBenefit (powerRule, out boxToHit )) {
					powerRule.HitBox (boxToHit);
					powersChosen.Add (new BossAttackParam (idMagicTools, boxToHit));
					++counter;

					// Without this flag, a used power stays in the pool and can be drawn again in
					// the same attack.
					if (dontRepeatPowersInSameAttack) {
						RemoveOnePower (actualBossPowers, idMagicTools);
					}
					if (!areMultipleAttacksOnSameBoxAllowed) {
						targetBoxes.Remove (boxToHit);
					}
				} else {
					// A power with no acceptable box is dropped, so the loop cannot redraw it
					// endlessly.
					RemoveOnePower (actualBossPowers, idMagicTools);
				}
			}
			else 
			{
				RemoveOnePower( actualBossPowers, idMagicTools);
			}
		}
		return powersChosen;
	}

	/// <summary>
	/// Removes only the first entry for the power, so a power listed twice keeps one entry.
	/// </summary>
	private void RemoveOnePower( List<SpawnRate<IDMagicTools>> lstBossPowers , IDMagicTools powerToRemove) {
		bool done = false;
		for( int i = 0; !done && i < lstBossPowers.Count; ++i ) {
			if ( lstBossPowers[i].Element == powerToRemove ) {
				lstBossPowers.RemoveAt (i);
				done = true;
			}
		}
	}

	/// <summary>
	/// Tries the rule's valid boxes in the order Choose gives, removing each one tried, until
	/// CanHitBoxWithoutBenefit accepts one. When it returns false, boxToHit is meaningless and the
	/// caller ignores it.
	/// </summary>
	private bool IsThereValidBoxToHitWithoutBenefit (IBossPowerRule bossPowerRule, out IDBoxes boxToHit) {
		boxToHit = default(IDBoxes);
		bool result = false;
		IList<IDBoxes> validTargetBoxes = new List<IDBoxes>( bossPowerRule.GetValidBoxesToHit( targetBoxes.ToArray() ) );
		while (!result && validTargetBoxes.Count > 0) {
			boxToHit = validTargetBoxes.Choose ();
			validTargetBoxes.Remove( boxToHit );
			result = bossPowerRule.CanHitBoxWithoutBenefit( boxToHit );
		}
		return result;
	}

	private int GetMovesForNextAttack() {
		return UnityEngine.Random.Range (attackFrequencyMetaInf, attackFrequencyMetaSup + 1);
	}

	private IDBoxes[] GrabAllTargetBoxes () {
		Array arrayIdBoxes = Enum.GetValues(typeof(IDBoxes));
		IDBoxes[] idBoxes = new IDBoxes[ arrayIdBoxes.Length ];
		for (int i = 0; i < arrayIdBoxes.Length; i++) {
			idBoxes[i] = (IDBoxes) arrayIdBoxes.GetValue (i);
		}
		return idBoxes;
	}
}
