/*
 * Sets the number bar's rotation range and white blink color, then runs shared setup.
 */
using UnityEngine;


public class NumberEnergyBarView : CommonBarsWithSchiumaEffectView{
		
	public void initOperations(){
		MIN_Z_ROTATION = 274f;
		MAX_Z_ROTATION = 450f;
		blinkColor = new UnityEngine.Color (1f, 1f, 1f, 1f);
		Init ();
	}
}
