/*
 * Shows the first powerLevel bars and hides the rest; for example, level 2 with three bars shows
 * bars 0 and 1.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

    public class Parti03LatoLevelBarView : View
    {

		public GameObject[] bars;

		public void init(){
			setLevelPowerBar (0);
		}

		public void setLevelPowerBar(int powerLevel)
		{
			for (int i = 0; i < bars.Length; i++) {
				bars [i].SetActive (i < powerLevel);
			}
		}
    }
