/*
 * Turns a completed trip into one attack record per piece in NumesInSide, sends the list for
 * animation, then applies the summed damage to the boss life model. ParseAttackInfoFromTris fills
 * the attackToBossInfos field, and both the dispatch and InflictDamageInLogic read that field, so
 * it must run first. Each record is checked against the boss's number and color armor. It then
 * gets a quantity from the pre-trip multiplier and a per-piece damage from the trip type.
 */
using strange.extensions.command.impl;
using System.Collections.Generic;
using UnityEngine;
using strange.extensions.context.api;
using strange.extensions.context.impl;
using System.Linq;
using System;

public class BossTargetParam {
	public int BossLife;
	public BossPowers BossPowers;
	public int NumberArmor;
	public GameColors[] ColorArmor;
}

public class AttackTheBossCommand : Command {
	private const int SINGLE_NUME_ATTACK_VALUE = 1;
	private const int SINGLE_NUME_DAMAGE_CONST = 100;
	private const float COLOR_TRIP_MIN_BONUS = 0.75f;
	private const float COLOR_TRIP_MAX_BONUS = 1f;
	private const int MAX_MULTIPLIER_NUMBER = 10;
	/// <summary>
	/// Equals 0.25; CalculateColorTripDamage removes a tenth of it, 0.025, for each multiplier step
	/// above 1.
	/// </summary>
	private const float COLOR_TRIP_DELTA = COLOR_TRIP_MAX_BONUS - COLOR_TRIP_MIN_BONUS;
	private const float NUMBER_TRIP_BONUS_DAMAGE = 1.5f;
	private const float CNT_BONUS_DAMAGE = 2.0f;

    private List<AttackToBossInfo> attackToBossInfos;

    [Inject]
    public TripInfoTO trisInfoOrlatoTO { get; set; }

    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }

    [Inject]
    public IBossLifeModel bossLifeModel { get; set; }

    [Inject]
    public ExecuteAttackToBossAnimationDDDSignal executeAttackToBossAnimationDddSignal { get; set; }

    [Inject]
    public IMatrixBoxes matrixBoxes { get; set; }

    public override void Execute()
    {
		ParseAttackInfoFromTris ();

        executeAttackToBossAnimationDddSignal.Dispatch(attackToBossInfos);

		InflictDamageInLogic ();
    }

    private void ParseAttackInfoFromTris() {
		attackToBossInfos = new List<AttackToBossInfo> ();
		NumeModel[] nsites = trisInfoOrlatoTO.NumesInSide;
        int bossNumberArmor = bossLifeModel.getBossNumberArmor();
		GameColors[] bossColorArmor = bossLifeModel.getBossColorArmor();


		for (int i = 0; i < nsites.Length; i++) {
			int numeNumber = nsites [i].Number;
			GameColors numeColor = nsites [i].Color;
			AttackToBossInfo attackInfo = new AttackToBossInfo();
			attackInfo.NumeColor = numeColor;
			attackInfo.NumeNumber = numeNumber;
			attackInfo.IdBox = matrixBoxes.getIDBoxFromMatrixCoordinates(trisInfoOrlatoTO.TrisSide, i);
			attackInfo.IdSide = trisInfoOrlatoTO.TrisSide;
			attackInfo.MultiplierStateBeforeTrip = trisInfoOrlatoTO.MultiplierStateBeforeTris;
			attackInfo.MultiplierStateAfterTrip = trisInfoOrlatoTO.MultiplierStateAfterTris;
			// Compares the raw nume number with the boss's number armor, not the normalized power
			// used for damage.
			attackInfo.BlockedByPowerArmor = BlockedByPowerArmor (numeNumber, bossNumberArmor);
			attackInfo.BlockedByColorArmor = BlockedByColorArmor (numeColor, bossColorArmor);
            attackInfo.Quantity = CalculateQuantity(numeColor, trisInfoOrlatoTO.MultiplierStateBeforeTris, trisInfoOrlatoTO.TrisType);
            attackInfo.Damage = CalculateDamage(attackInfo);
            attackToBossInfos.Add(attackInfo);
        }
	}

	/// <summary>
	/// A blocked piece deals 0. Otherwise damage is normalized power times 100 times a trip-type
	/// bonus: power 3 gives 450 on NumberTris and 600 on CNT. Trip types outside the switch deal 0.
	/// </summary>
	private float CalculateDamage(AttackToBossInfo attackInfo) {
		float damage = 0;
		int numePower = CalculateNumePower (attackInfo.NumeNumber);
		if (attackInfo.BlockedByPowerArmor || attackInfo.BlockedByColorArmor) {
			return damage;
		}

		switch (trisInfoOrlatoTO.TrisType) {
		case TripTypeFlags.ColorTris:
			damage = CalculateColorTripDamage (numePower);
			break;
		case TripTypeFlags.NumberTris:
			damage = ((numePower) * SINGLE_NUME_DAMAGE_CONST * NUMBER_TRIP_BONUS_DAMAGE);
			break;
		case TripTypeFlags.CNT:
			damage = ((numePower) * SINGLE_NUME_DAMAGE_CONST * CNT_BONUS_DAMAGE);
			break;
		}
		return damage;
	}

	private float CalculateColorTripDamage(int numePower) {
		int multiplerFactor = trisInfoOrlatoTO.MultiplierStateBeforeTris.Factor;
		// The bonus falls linearly with the pre-trip factor: factor 5 gives 1 - 0.025*4 = 0.9, so
		// power 2 deals 180.
		float tripTypeBonus = COLOR_TRIP_MAX_BONUS - ((COLOR_TRIP_DELTA / MAX_MULTIPLIER_NUMBER) * (multiplerFactor - 1));
		return ((numePower) * SINGLE_NUME_DAMAGE_CONST * tripTypeBonus);
	}

	private int CalculateNumePower (int  numeNumber){
		return currentLevelInfoModel.NormalizeNumeNumber (numeNumber);
	}

	private bool BlockedByPowerArmor(int numePower, int bossPowerArmor) {
		// Equal counts as blocked, so armor 3 stops numbers 1 through 3.
		return numePower <= bossPowerArmor;
	}

	private bool BlockedByColorArmor(GameColors numeColor, GameColors[] bossColorArmor) {
		return bossColorArmor.Contains(numeColor);
	}

	/// <summary>
	/// CNT always uses the pre-trip factor. Other trips use it only for pieces matching the
	/// multiplier color and use 1 otherwise; factor 3 with a matching color gives 3.
	/// </summary>
	private int CalculateQuantity(GameColors numeColor, MultiplierModel multiplierInfo, TripTypeFlags tripType) {
		int numeQuantity = SINGLE_NUME_ATTACK_VALUE;

		switch (tripType) {
		case TripTypeFlags.CNT:
			numeQuantity = multiplierInfo.Factor * SINGLE_NUME_ATTACK_VALUE;
			break;
		default:
			if (numeColor == multiplierInfo.MColor) {
				numeQuantity = multiplierInfo.Factor * SINGLE_NUME_ATTACK_VALUE;
			}
			break;
		}

		return numeQuantity;
	}

	private void InflictDamageInLogic() {
		float damage = 0;
		foreach (AttackToBossInfo attackInfo in attackToBossInfos) {
			// Quantity scales each piece's damage: 450 with quantity 3 plus 450 with quantity 1
			// totals 1800.
			damage += attackInfo.Damage * attackInfo.Quantity;
		}
		bossLifeModel.inflictDamage (damage);
	}
}
