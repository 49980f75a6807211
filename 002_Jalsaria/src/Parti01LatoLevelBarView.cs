/*
 * Shows as many bars as the power level and hides the rest.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class Parti01LatoLevelBarView : View {    
	
	public GameObject[] bars;

	public void init() {
        setLevelPowerBar(0);
	}

	public void setLevelPowerBar(int powerLevel) {
		// Example: with 3 bars and level 2, bars 0 and 1 are shown and bar 2 is hidden. Level 0
		// hides every bar.
		for (int x = 0; x < bars.Length; x++){
			bars[x].SetActive(x < powerLevel);
		}
	}
}
