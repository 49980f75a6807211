/*
 * Routes each boss-hit position signal to the particle view, which spawns a hit effect there.
 * OnRemove detaches the listener.
 */
using DG.Tweening;
using strange.extensions.mediation.impl;
using UnityEngine;

public class AttackToBossParticleSystemManagerMediator : Mediator {	
	
	#region Properties
	
	[Inject]
	public AttackToBossParticleSystemManagerView attackToBossParticleSystemManagerView{ get; set;}
	
	[Inject]
	public BossTakingDamageInThisPositionDDDSignal bossTakingDamageInThisPositionDDDSignal {get;set;}	
	#endregion
	
	public override void OnRegister ()
	{
		attackToBossParticleSystemManagerView.init();
		bossTakingDamageInThisPositionDDDSignal.AddListener(bossIsHitsHere);
		
	}
	
	public override void OnRemove ()
	{
		bossTakingDamageInThisPositionDDDSignal.RemoveListener(bossIsHitsHere);
	}
	private void bossIsHitsHere(Vector2 pos){
		attackToBossParticleSystemManagerView.activateTheHitParticleSystem(pos);
	}
}
