using UnityEngine;

/// <summary>
/// The colour energy bar: the same foam bar as the number one, on the other side of the board, so
/// its foam turns the mirrored way (266 at empty down to 90 at full).
/// </summary>
public class ColorEnergyBarView : CommonBarsWithSchiumaEffectView{

	public void initOperations(){
		// Set before Init, as the number bar does, so Init uses these values.
		MIN_Z_ROTATION = 266f;
		MAX_Z_ROTATION = 90f;
		blinkColor = new UnityEngine.Color (1f, 1f, 1f, 1f);
		Init ();
	}
}
