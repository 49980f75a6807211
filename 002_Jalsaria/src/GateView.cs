/*
 * Spawns numes and MTs at fixed child slots of the gate through spawner objects found by name, and
 * plays a short particle effect for each nume. init caches the particle system and both spawners;
 * each spawn method looks its spawner up again if it is still null.
 */
using UnityEngine;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine.UI;
public class GateView : View
{
    private ParticleSystem numeSpawningEffect;

    private FullNumeSpawner fullNumeSpawner;
    private MTSpawnerView MtSpawnerView;


    private System.DateTime initTime;


    /// <summary>
    /// Child indexes of the spawn points: the nume slot keeps the int default 0 and the MT slot is
    /// 1, so the gate needs at least two children.
    /// </summary>
    private int SPANW_NUME_AREA_FICO_NUMB;
    private int SPANW_MT_AREA_FICO_NUMB = 1;
    

    internal void init()
    {
       
        numeSpawningEffect = GetComponentInChildren<ParticleSystem>();
        fullNumeSpawner = GameObject.Find("FULL_NUME_SPAWNER_GO").GetComponent<FullNumeSpawner>();
        MtSpawnerView = GameObject.Find("MT_SPAWNER_GO").GetComponent<MTSpawnerView>();
        
    }

    public void spawnNume(NumeModel nume)
    {
        if(fullNumeSpawner==null)
            fullNumeSpawner = GameObject.Find("FULL_NUME_SPAWNER_GO").GetComponent<FullNumeSpawner>();
        fullNumeSpawner.spawnFullNume(nume, transform.GetChild(SPANW_NUME_AREA_FICO_NUMB));
        activateNumeSpawningEffectGO();
    }

    public void spawnMagicBall(IDMagicTools IDmt)
    {
        if (MtSpawnerView == null)
            MtSpawnerView = GameObject.Find("MT_SPAWNER_GO").GetComponent<MTSpawnerView>();
        MtSpawnerView.SpawnMagicTool(IDmt, transform.GetChild(SPANW_MT_AREA_FICO_NUMB));
    }

    private void activateNumeSpawningEffectGO()
    {
        numeSpawningEffect.Play();
        // The effect plays for half a second and is then stopped by a delayed SuperInvoke call.
        SuperInvoke.Run(() => { deactivateNumeSpawningEffectGO(); }, 0.5f);
    }

    private void deactivateNumeSpawningEffectGO()
    {
        numeSpawningEffect.Stop();
    }

   
}
