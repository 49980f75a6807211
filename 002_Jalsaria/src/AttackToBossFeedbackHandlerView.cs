/*
 * Chooses the camera shake and sound that play when the boss is hit, based on the trip types seen
 * during the current attack. Trip flags accumulate by bitwise OR until OnAttackToBossEnd resets
 * them to NoTris and restores the small shake and sound. Shake settings come from the inspector
 * fields and are rebuilt on Init and on every trip, so inspector edits take effect. Sound ids stay
 * null until setHandlerSoundsForABoss or setHandlerSoundsForTheCage is called, which switches all
 * four ids at once between boss and cage sets.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using DG.Tweening;

public class AttackToBossFeedbackHandlerView : View{

	#region Properties
	[Inject]
	public PlaySoundFxDDDSignal playSoundFxDddSignal {get; set;}
	[Inject]
	public ShakeCameraDDDSignal shakeCameraDddSignal { get; set; }
	#endregion
	
	#region Inspector
	[Header("Small shake")]
	public float Small_Duration = 0.4f;
	public float Small_Strength = 3.0f;
	public int Small_Vibrato = 60;
	public float Small_Randomness = 50;
	
	[Space(10)]	[Header("Medium Shake")]
	public float Med_Duration = 0.4f;
	public float Med_Strength = 4.0f;
	public int Med_Vibrato = 60;
	public float Med_Randomness = 50;
	
	
	[Space(10)]	[Header("Big Shake")]
	public float Big_Duration = 0.4f;
	public float Big_Strength = 5.0f;
	public int Big_Vibrato = 60;
	public float Big_Randomness = 50;
	#endregion
	
	#region Private
	private string SmallFeedSoundId;
	private string MediumFeedSoundId;
	private string BigFeedSoundId;
	private string DeathSoundId;
	private ShakeCameraConf smallFeedShake;
	private ShakeCameraConf mediumFeedShake;
	private ShakeCameraConf bigFeedShake;


	/// <summary>
	/// Accumulates trip flags across one attack and is cleared to NoTris when the attack ends.
	/// </summary>
	private TripTypeFlags tripType = 0;
	private ShakeCameraConf shakeConfToUse;
	private string soundToPlay;	
	#endregion
	
	public void Init(){
		assignValueToShakerConfs();
	}
	
	public void assignValueToShakerConfs(){
		smallFeedShake = new ShakeCameraConf(Small_Duration, Small_Strength, Small_Vibrato, Small_Randomness);
		mediumFeedShake = new ShakeCameraConf(Med_Duration, Med_Strength, Med_Vibrato, Med_Randomness);
		bigFeedShake = new ShakeCameraConf(Big_Duration, Big_Strength, Big_Vibrato, Big_Randomness);
	}
	/// <summary>
	/// The switch matches the combined flags exactly. If they match none of the three cases, the
	/// previous shake and sound are kept.
	/// </summary>
	public void TripHappened(TripTypeFlags tripType) {
		assignValueToShakerConfs();
		this.tripType |= tripType;
		switch (this.tripType) {
		case TripTypeFlags.ColorTris:
			shakeConfToUse = smallFeedShake;
			soundToPlay = SmallFeedSoundId;
			break;
		case TripTypeFlags.NumberTris:
			shakeConfToUse = mediumFeedShake;
			soundToPlay = MediumFeedSoundId;
			break;
		case TripTypeFlags.CNT:
			shakeConfToUse = bigFeedShake;
			soundToPlay = BigFeedSoundId;
			break;
		}
		
	}

	/// <summary>
	/// Replays whatever shake and sound the latest trip chose, once per unblocked nume hit.
	/// </summary>
	public void OnBossHitted()
	{
		playSoundFxDddSignal.Dispatch(soundToPlay);
		shakeCameraDddSignal.Dispatch(shakeConfToUse);
	}
	public void OnBossDied()
	{
		playSoundFxDddSignal.Dispatch(DeathSoundId);
	}
	
	public void OnAttackToBossEnd(){
		tripType = TripTypeFlags.NoTris;
		shakeConfToUse = smallFeedShake;
		soundToPlay = SmallFeedSoundId;
	}

	//----------Utilities
	
	public void setHandlerSoundsForABoss(){
		SmallFeedSoundId = "BossSubisceAttacco1";
		MediumFeedSoundId = "BossSubisceAttacco2";
		BigFeedSoundId = "BossSubisceAttacco3";
		DeathSoundId = "BossMuore";
	}
	
	public void setHandlerSoundsForTheCage(){
		SmallFeedSoundId = "CageSubisceAttacco1";
		MediumFeedSoundId = "CageSubisceAttacco2";
		BigFeedSoundId = "CageSubisceAttacco3";
		DeathSoundId = "CageEsplode";
	}
}
