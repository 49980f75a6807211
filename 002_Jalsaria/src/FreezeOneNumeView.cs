/*
 * View side of the single freeze tool, which passes calls to the CommonMTBehavior on the same
 * GameObject.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class FreezeOneNumeView : View
{

    internal CommonMTBehavior commonMtBehavior;


    public void init()
    {
        commonMtBehavior.IdMagicTool = IDMagicTools.FREEZE_ONE_NUME;
    }

	protected override void Awake()
	{
		base.Awake();
        // It is fetched in Awake, so init and the other methods rely on Awake having run first.
        commonMtBehavior = GetComponent<CommonMTBehavior>();
	}
	
	internal void freezeNume()
	{
        commonMtBehavior.TriggerMTUsedAnimation();
	}
	
	public void DestroyMe()
	{
        commonMtBehavior.DestroyTheMt();
	}
}
