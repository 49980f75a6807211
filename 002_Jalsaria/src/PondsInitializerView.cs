/*
 * Prepares pools for a level in two steps. It first adds the collect-effect container pond when
 * the level has a collect, defeat-boss or save-element target. It then asks every IPondCtrl under
 * this object to initialize itself with the level settings.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class PondsInitializerView : View
{
    public void Init()
    {
        // empty
    }

    public void InitializePonds(ILevelSettings levelSettings){
        int currentLevel = currentLevelInfoModel.LevelNumber;

        // This runs first so that the container, once parented here, is also found by
        // GetComponentsInChildren and is initialized if it carries an IPondCtrl.
        InstantiateDynamicPond(currentLevel);
        InitializeDinamicPondsByScript(levelSettings);
    }

    private void InstantiateDynamicPond(int currentLevel){
        if( LevelSettingsDataBanker.IsCollectNumesTargetActive(currentLevel)
            || LevelSettingsDataBanker.IsDefeatBossTargetActive(currentLevel)
            || LevelSettingsDataBanker.IsSaveElementTargetActive(currentLevel))
        {
            InstantiateCEContainerPond();
        }
    }

    private void InitializeDinamicPondsByScript(ILevelSettings levelSettings){
        IPondCtrl[] ponds = GetComponentsInChildren<IPondCtrl>();
        foreach( IPondCtrl pond in ponds ){
            pond.InitializeDinamically(levelSettings);
        }
    }

    private void InstantiateCEContainerPond(){
        GameObject CEContainerPond = GameObject.Instantiate(Resources.Load<GameObject>("GP_Resos/Pond/"
                + "CollectEffectContainerPond"));
        CEContainerPond.transform.SetParent(transform);
        CEContainerPond.transform.localPosition = Vector3.zero;
    }

    [Inject]
    public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }
}
