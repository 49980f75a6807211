/*
 * Connects the energy bar frame view to two signals. On registration it resets the view and routes
 * each "bar alive" signal to the view method that shows the matching bar. OnRemove detaches the
 * same handlers, so the view gets no calls after the mediator is removed.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
 
public class EnergyBarsUIcontrollerMediator:Mediator
{
         [Inject]
         public EnergyBarsUIcontrollerView energyBarsUIcontrollerView { get; set;}
 
         [Inject]
         public ColorEnergyBarOnLevelAlivedDDDSignal colorEnergyBarOnLevelAlivedDDDSignal { get; set;}
 
         [Inject]
         public NumberEnergyBarOnLevelAlivedDDDSignal numberEnergyBarOnLevelAlivedDDDSignal { get; set;}

         public override void OnRegister ()
         {
                   // Clears the view's alive flag before the listeners are added, so any later
                   // signal sets the flag again.
                   energyBarsUIcontrollerView.init();
                   colorEnergyBarOnLevelAlivedDDDSignal.AddListener (OnColorEnergyBarAlive);
                   numberEnergyBarOnLevelAlivedDDDSignal.AddListener (OnNumberEnergyBarAlive);
         }
 
         public override void OnRemove ()
         {
                   // The same method groups that were added must be removed here; otherwise the
                   // signals keep a reference to this mediator.
                   colorEnergyBarOnLevelAlivedDDDSignal.RemoveListener (OnColorEnergyBarAlive);
                   numberEnergyBarOnLevelAlivedDDDSignal.RemoveListener (OnNumberEnergyBarAlive);
         }

private void OnColorEnergyBarAlive (){
            energyBarsUIcontrollerView.SetColorEnergyBarInView();
            }

private void OnNumberEnergyBarAlive (){
            energyBarsUIcontrollerView.SetNumberEnergyBarInView();
            }
}
