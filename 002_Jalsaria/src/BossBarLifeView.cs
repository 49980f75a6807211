/*
 * Drives the two half life bars of the boss plus a central square. Awake sets each half's rotation
 * limits and red blink colour. InitializeBossBarLife resets both halves to full, with white
 * backgrounds and a small central fill. Later percentage updates drive both halves together, and
 * the central square empties once life reaches zero. Blinking starts immediately and stops after a
 * 0.25 s delay.
 */
using ObreMex.SuperInvoke;
using UnityEngine.UI;
using UnityEngine;
using strange.extensions.mediation.impl;

public class BossBarLifeView : ToggleeView {
	
	#region Propertie
	#endregion
	
	#region Inspector
	public Image SXLifeBarBG;
	public Image DXLifeBarBG;
	public Image LifeBareCentralSquare;
	public CommonBarsView DXBarView;
	public CommonBarsView SXBarView;
	#endregion
	
	#region Private
	Color WhiteNoAlphaColor = new Color (1f, 1f, 1f, 1f);
	Color RedNoAlphaColor = new Color (1f, 0f, 0.21f, 1f);
	#endregion
	

	[Inject]
	public ICurrentLevelInfoModel currentLevelInfoModel { get; set; }
	
	protected override void Awake ()
	{
		
		//Customizable per modificare le zone intuiili per il respiro del barLife.
		SXBarView.setMaximumZRotation(179);
		SXBarView.setMinimumZRotation(268.5f);							
		
		DXBarView.setMaximumZRotation(359.5f);
		DXBarView.setMinimumZRotation(271.5f);
		
		SXBarView.setBlinkColor(RedNoAlphaColor);
		DXBarView.setBlinkColor(RedNoAlphaColor);
	}

	public void Init ()
	{
		goToggleeName = GOToggleeName.GameNavigationUI;
		SXBarView.Init ();
		DXBarView.Init ();
	}
	
	public void InitializeBossBarLife ()
	{
		DXBarView.UpdateEnergyBarPerc(1f);
		SXBarView.UpdateEnergyBarPerc(1f);
		SXLifeBarBG.color = WhiteNoAlphaColor;
		DXLifeBarBG.color = WhiteNoAlphaColor;
		// A 0.02 fill keeps a sliver of the central square visible while the boss is alive.
		LifeBareCentralSquare.fillAmount=0.020000f;

	}
	
	public void changeBossEnergyBarInView(float currentBossLifePercentage){
		
		DXBarView.UpdateEnergyBarPerc(currentBossLifePercentage);
		SXBarView.UpdateEnergyBarPerc(currentBossLifePercentage);
		// Zero or a negative value clears the central square completely.
		if(currentBossLifePercentage<=0f){LifeBareCentralSquare.fillAmount=0f;}
		
	}
	

	public void activateTheBlinkingEffect(){
		SXBarView.ActivateTheBlinkingEffect(1.25f,0.15f);
		DXBarView.ActivateTheBlinkingEffect(1.25f,0.15f);
		
	}
	
	public void deactivateTheBlinkingEffect(){
		// Each half stops blinking 0.25 s after the attack ends.
		SuperInvoke.Run(() => { SXBarView.DeactivateTheBlinkingEffect(); }, 0.25f);
		SuperInvoke.Run(() => { DXBarView.DeactivateTheBlinkingEffect(); }, 0.25f);
		
	}
	
}
