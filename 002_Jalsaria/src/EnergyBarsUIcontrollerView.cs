/*
 * Shows the color bar and the number bar, each made of a main object and a white object. Once any
 * bar appears, it swaps the frame from its bars-less variant to the variant with bars. No method
 * here hides a bar or brings back the bars-less frame.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
 
public class EnergyBarsUIcontrollerView:View
{
         private bool anyEnergyBarAlive;
         public GameObject bordoWithoutBars;
         public GameObject bordoWithBars;
         public GameObject colorEnergyBarGO;
         public GameObject colorEnergyBarWHITEGO;
         public GameObject numberEnergyBarGO;
         public GameObject numberEnergyBarWHITEGO;

         public void init(){
                  // Only clears the flag; it does not change which objects are visible.
                  anyEnergyBarAlive = false;
         }

         public void SetColorEnergyBarInView ()
         {
                  colorEnergyBarGO.SetActive(true);
                  colorEnergyBarWHITEGO.SetActive(true);
                  anyEnergyBarAlive = true;
                  UpdateBordoVisib();
         }

         public void SetNumberEnergyBarInView ()
         {
                  numberEnergyBarGO.SetActive(true);
                  numberEnergyBarWHITEGO.SetActive(true);
                  anyEnergyBarAlive = true;
                  UpdateBordoVisib();
         }

         private void UpdateBordoVisib(){
                  // Only ever switches toward the frame with bars, so calling either show method
                  // again leaves the same state.
                  if(anyEnergyBarAlive){
                            bordoWithoutBars.SetActive(false);
                            bordoWithBars.SetActive(true);
                  }
         }
}
