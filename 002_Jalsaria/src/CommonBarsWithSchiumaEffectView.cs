/*
 * Runs the same energy bar tweens and blink loop as the plain bar view, and adds a
 * BarSchiumaEffect object whose Z rotation follows the energy level and whose visibility follows
 * the fill and drain cycle. Awake hides the effect. Each update rotates it and then, if a check is
 * pending, shows or hides it according to weNeedSchiuma. Init resets all three flags and should
 * run before the first update.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ObreMex.SuperInvoke;

public class CommonBarsWithSchiumaEffectView: strange.extensions.mediation.impl.View{
public Image energyBarWHITEImg;
public GameObject BarSchiumaEffect;
private Image energyBarImage;
private bool energyPercentagePositive;
private bool ActivateBlinkingEffect;
/// <summary>
/// Whether the effect should be visible. It is cleared only when the bar drops to exactly 0 after
/// having been full, and set again by any later update below 1.
/// </summary>
private bool weNeedSchiuma;
/// <summary>
/// Marks a pending visibility check. Once the effect has been shown the check is skipped, so
/// SetActive is not repeated on every update; hiding the effect re-arms the check.
/// </summary>
private bool weNeedToCheckIfSchiumaEmissionActivated;
protected float MIN_Z_ROTATION;
protected float MAX_Z_ROTATION;
protected Color blinkColor;

public void Init(){
         FlagsInit();
}

protected override void Awake()
{
		base.Awake ();
		energyBarImage=GetComponent<Image>();
         BarSchiumaEffect.SetActive(false);
}

private void FlagsInit(){
         energyPercentagePositive = true;
         weNeedSchiuma = true;
         weNeedToCheckIfSchiumaEmissionActivated = true;
}

public void UpdateEnergyBarPerc(float currentEnergyPerc){
	UpdateAllStuffs(currentEnergyPerc);
    // At exactly 1, weNeedSchiuma keeps its last value, so a pending check still acts on that
    // value.
    if(currentEnergyPerc==1){
         energyPercentagePositive = false;
    }
	else{
         // For example, from a full bar an update to 0 hides the effect at once. The next update
         // above 0 sets weNeedSchiuma true, and the re-armed check shows the effect again.
         if(energyPercentagePositive ==false && currentEnergyPerc==0){
              energyPercentagePositive = true;
              weNeedSchiuma= false;
              weNeedToCheckIfSchiumaEmissionActivated = true;
         }
         else {weNeedSchiuma = true;}
    }
    if(weNeedToCheckIfSchiumaEmissionActivated){
         checkSchiumaEmission();
    }
}

public void ActivateTheBlinkingEffect(float delay, float duration){
	ActivateBlinkingEffect = true;
  	SuperInvoke.Run(delegate 
  		{
  			EnergyBarZeroAlphaFade(duration);
      }, delay);
	}

public void DeactivateTheBlinkingEffect(){
	ActivateBlinkingEffect = false;
}

private void UpdateAllStuffs(float energyPerc){
	if(energyPercentagePositive){
		energyBarWHITEImg.DOFillAmount(energyPerc, 0.25f);
         // The rotation always runs over 0.25 s with no delay, so the effect follows the colored
         // fill rather than the trailing white one.
         MoveSchiumaEffect(energyPerc, 0.25f);
		UpdateTheColorEnergyBar(energyPerc, 0.0f, 0.25f);
	}
	else{
		SuperInvoke.Run(delegate 
  		{
			energyBarWHITEImg.DOFillAmount(energyPerc, 0.5f);
      }, 0.75f);
         MoveSchiumaEffect(energyPerc, 0.25f);
		UpdateTheColorEnergyBar(energyPerc, 0.0f, 0.25f);
	}
}

private void checkSchiumaEmission(){
         if(weNeedSchiuma){
              BarSchiumaEffect.SetActive(true);
              weNeedToCheckIfSchiumaEmissionActivated = false;
         }
         else{
              BarSchiumaEffect.SetActive(false);
              weNeedToCheckIfSchiumaEmissionActivated = true;
         }
}

private void EnergyBarZeroAlphaFade(float duration){
 	if(ActivateBlinkingEffect){energyBarImage.DOColor(new Color(1, 1, 1, 0), duration).OnComplete(
				    delegate {EnergyBarOneAlphaFade(duration);}
				    );}
}
 
private void EnergyBarOneAlphaFade(float duration){
 	energyBarImage.DOColor(blinkColor, duration).OnComplete(
				    delegate {EnergyBarZeroAlphaFade(duration);}
				    );
}

private void UpdateTheColorEnergyBar(float energyPerc, float startTime, float duration){
	SuperInvoke.Run(delegate 
  		{
  			FollowTheWHITEBar(energyPerc, duration);
      }, startTime);
	}

private void FollowTheWHITEBar(float energyPerc, float duration){
	energyBarImage.DOFillAmount(energyPerc, duration);
}

/// <summary>
/// The second argument is used as the rotation tween's duration in seconds.
/// </summary>
private void MoveSchiumaEffect(float energyPerc, float startTime){
         BarSchiumaEffect.transform.DORotate(new Vector3(0,0,GetCorrectNormalizedAngleRotation(energyPerc)), startTime);
}

private float GetCorrectNormalizedAngleRotation(float energyPerc){
	// Maps 0..1 to a Z angle that starts at MIN_Z_ROTATION. MIN 10 and MAX 100 give 55 at 0.5.
	// Because the span uses absolute values, MIN -20 and MAX 40 reach only 0 at 1.
	return MIN_Z_ROTATION + (Mathf.Abs(MAX_Z_ROTATION) - Mathf.Abs(MIN_Z_ROTATION)) * energyPerc;
}

/// <summary>
/// Both limits default to 0, so until they are set every update rotates the effect to Z 0.
/// </summary>
public void setMinimumZRotation(float zMinRot){MIN_Z_ROTATION = zMinRot;}
public void setMaximumZRotation(float zMaxRot){MAX_Z_ROTATION = zMaxRot;}

public void setBlinkColor(Color blinkC){blinkColor = blinkC;}
}
