/*
 * Spawns a random hit effect from the pooled effect set at each hit position and despawns it after
 * 2 s. Start picks the index range: levels whose save-element target is active use the cage
 * effects 4 and 5, others use boss effects 0 to 3. Random.Range with int bounds excludes the upper
 * bound, so the ranges are 4 to 5 and 0 to 3.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using PathologicalGames;


public class AttackToBossParticleSystemManagerView : View {
	
	#region Propertie
	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }
	private SpawnPool effectsPond;
	#endregion
	
	#region Private
	private int BASE_NUMBER;
	private bool isCageLevel;
	/// <summary>
	/// Six by default; Start narrows it to four on levels without the save-element target.
	/// </summary>
	private int TOTAL_EFFECTS = BOSS_EFFECTS + CAGE_EFFECTS;
	#endregion

	#region Constant

	const int BOSS_EFFECTS = 4;
	const int CAGE_EFFECTS = 2;
	#endregion

	
	public void init(){
		
	}
	protected override void Start (){
		base.Start();
		effectsPond = PoolManager.Pools["CollectEffectContainerPond"];
		if (LevelSettingsDataBanker.IsSaveElementTargetActive(currentLevelInfoModel.LevelNumber)) {
			BASE_NUMBER =BOSS_EFFECTS;
		} else {
			TOTAL_EFFECTS = BOSS_EFFECTS;
		}
	}
	
	public void activateTheHitParticleSystem(Vector2 positionToSpawn){
		Transform particle = effectsPond.Spawn(EffectBijector(UnityEngine.Random.Range(BASE_NUMBER,TOTAL_EFFECTS)), positionToSpawn, Quaternion.identity);
		effectsPond.Despawn(particle, 2.0f);
	}
	
	/// <summary>
	/// Maps an effect index to its pool prefab name; any index outside 0 to 5 throws.
	/// </summary>
	private string EffectBijector(int index){
		string result = string.Empty;
		switch (index) {
		case 0: result = "ToonBangEFF";		break;	
		case 1: result = "ToonBonkEFF";		break;	
		case 2: result = "ToonPoofEFF";		break;
		case 3: result = "ToonPowEFF";		break;
		case 4: result = "SteelEffect1";		break;
		case 5: result = "SteelEffect2";		break;
		default: throw new UnityException("No good index of GOName in AttackToBossParticleSystemManagerView");
		}
		return result;
	}
}
