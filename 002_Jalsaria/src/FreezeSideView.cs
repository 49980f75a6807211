/*
 * View side of the side freeze tool. It passes calls to CommonMTBehavior and plays its aura
 * particles whenever OnSpawned is called.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class FreezeSideView : View
{
    /// <summary>
    /// Hidden from the Inspector because Awake fills it from the same GameObject.
    /// </summary>
    [HideInInspector]
    public CommonMTBehavior commonMtBehavior;
    public ParticleSystem auraEffect;


    public void init()
    {
        commonMtBehavior.IdMagicTool = IDMagicTools.FREEZE_SIDE;
    }

	protected override void Awake()
	{
		base.Awake();
        commonMtBehavior = GetComponent<CommonMTBehavior>();
	}
	
	private void OnSpawned ()
	{
		// auraEffect must be assigned in the Inspector; nothing in this class sets it.
		auraEffect.Play();
	}
	
	internal void freezeAllNumesInSide()
	{
        commonMtBehavior.TriggerMTUsedAnimation();
	}
	
	public void DestroyMe()
	{
        commonMtBehavior.DestroyTheMt();
	}
}
