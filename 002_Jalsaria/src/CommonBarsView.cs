/*
 * Animates an energy bar: each percentage update tweens a separate white fill image and this
 * object's own Image fill toward the new value. A flag set by Init and flipped at full and empty
 * decides whether the white fill moves at once or after a delay. Init should run before the first
 * update, since the bool otherwise starts false and the first update takes the delayed path.
 * Blinking is a loop of two fade methods that call each other from tween completion callbacks, and
 * it runs until the blinking flag is cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using ObreMex.SuperInvoke;

public class CommonBarsView: strange.extensions.mediation.impl.View{
public Image energyBarWHITEImg;
private Image energyBarImage;
/// <summary>
/// True while the bar is filling. It turns false when an update reaches exactly 1, and true again
/// only when a later update reaches exactly 0.
/// </summary>
private bool energyPercentagePositive;
private bool ActivateBlinkingEffect;
protected float MIN_Z_ROTATION;
protected float MAX_Z_ROTATION;
protected Color blinkColor;

public void Init(){
         energyPercentagePositive = true;
}

protected override void Awake()
{
		base.Awake ();
		energyBarImage=GetComponent<Image>();
}

public void UpdateEnergyBarPerc(float currentEnergyPerc){
	UpdateAllStuffs(currentEnergyPerc);
	// The comparison is an exact float test, so 0.999 does not flip the flag. The flag changes
	// after UpdateAllStuffs, so the update that reaches 1 still uses the immediate fill.
	if(currentEnergyPerc==1){energyPercentagePositive = false;}
	else{if(energyPercentagePositive ==false && currentEnergyPerc==0){energyPercentagePositive = true;}}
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
		UpdateTheColorEnergyBar(energyPerc, 0.0f, 0.25f);
	}
	else{
		// While draining, the white fill waits 0.75 s and then tweens over 0.5 s, but the colored
		// fill starts at once over 0.25 s. The white bar therefore trails behind the colored one.
		SuperInvoke.Run(delegate 
  		{
			energyBarWHITEImg.DOFillAmount(energyPerc, 0.5f);
      }, 0.75f);
		UpdateTheColorEnergyBar(energyPerc, 0.0f, 0.25f);
	}
}

private void EnergyBarZeroAlphaFade(float duration){
 	// The fade to transparent runs only while the flag is set. Clearing the flag stops the loop at
 	// the next fade-out step, which leaves the image at blinkColor.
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

private float GetCorrectNormalizedAngleRotation(float energyPerc){
	// Linear map from a 0..1 fraction to a Z angle. For example, MIN -30 and MAX 60 give -30 + (60
	// - 30) * 0.5 = -15 for 0.5, because the span is built from absolute values.
	return MIN_Z_ROTATION + (Mathf.Abs(MAX_Z_ROTATION) - Mathf.Abs(MIN_Z_ROTATION)) * energyPerc;
}

public void setMinimumZRotation(float zMinRot){MIN_Z_ROTATION = zMinRot;}
public void setMaximumZRotation(float zMaxRot){MAX_Z_ROTATION = zMaxRot;}

public void setBlinkColor(Color blinkC){blinkColor = blinkC;}
}
