/*
 * Configures the injected color and number energy bars from level parameters by turning
 * percentages or move counts into step sizes. It then queues each bar's view-initialization signal
 * and dispatches that bar's controller-activation signal. InitEnergyBarsInView later dispatches
 * the queued signals in the order the Set calls ran. A bar's view is initialized only if its Set
 * call comes before InitEnergyBarsInView.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class EnergyBarSettingsManager : IEnergyBarSettingsManager{
	
	/// <summary>
	/// Nothing here clears this list, so calling a Set method twice queues the same signal twice
	/// and that view is initialized twice.
	/// </summary>
	private List<Signal> viewInitializationSignals = new List<Signal>();

	[Inject]
	public IColorEnergyBar colorEnergyBar{ get; set;}

	[Inject]
	public ColorEnergyBarOnLevelAlivedDDDSignal colorEnergyBarOnLevelAlivedDDDSignal{ get; set;}

	[Inject]
	public ActiveColorEnergyBarControllerSignal activeColorEnergyBarControllerSignal{ get; set;}


	[Inject]
	public INumberEnergyBar numberEnergyBar{ get; set;}

	[Inject]
	public NumberEnergyBarOnLevelAlivedDDDSignal numberEnergyBarOnLevelAlivedDddSignal{ get; set;}

	[Inject]
	public ActiveNumberEnergyBarControllerSignal activeNumberEnergyBarControllerSignal{ get; set;}

	private void InitColorEnergyBar(IEnergyBar energyBar, EnergyBarSettingsParam energyBarSettingsParam){

		energyBar.Initialize (energyBarSettingsParam);
	}

	public void InitEnergyBarsInView(){

		for (int i = 0; i < viewInitializationSignals.Count; i++) {
			
			viewInitializationSignals [i].Dispatch ();
		}
	}

	/// <summary>
	/// The rise step is a share of the total: total 100 with increasePerc 0.2 gives 20. The drop
	/// step splits the total over the bad moves: 4 bad moves gives 25. Zero bad moves gives an
	/// infinite step, so one drop empties the bar.
	/// </summary>
	public void SetColorEnergyBar(float totalEnergy, float increasePerc, int badMovesToUnfill){

		EnergyBarSettingsParam colorEnergyBarParams = new EnergyBarSettingsParam (
			totalEnergy, 
			totalEnergy * increasePerc, 
			totalEnergy / badMovesToUnfill);

		InitColorEnergyBar (colorEnergyBar, colorEnergyBarParams);

		viewInitializationSignals.Add(colorEnergyBarOnLevelAlivedDDDSignal);

		activeColorEnergyBarControllerSignal.Dispatch ();
	}

	/// <summary>
	/// Here both steps are move counts: total 100 with 5 good moves gives 20 per rise.
	/// </summary>
	public void SetColorEnergyBar(float totalEnergy, int goodMovesToFill, int badMovesToUnfill){

		EnergyBarSettingsParam colorEnergyBarParams = new EnergyBarSettingsParam (
			totalEnergy, 
			totalEnergy / goodMovesToFill, 
			totalEnergy / badMovesToUnfill);

		InitColorEnergyBar (colorEnergyBar, colorEnergyBarParams);



		viewInitializationSignals.Add(colorEnergyBarOnLevelAlivedDDDSignal);


		activeColorEnergyBarControllerSignal.Dispatch ();
	}

	public void SetNumberEnergyBar(float totalEnergy, float increasePerc, int badMovesToUnfill){

		EnergyBarSettingsParam numberEnergyBarParam = new EnergyBarSettingsParam (
			totalEnergy, 
			totalEnergy * increasePerc, 
			totalEnergy / badMovesToUnfill);

		// The helper only calls Initialize, so it works for the number bar as well.
		InitColorEnergyBar (numberEnergyBar, numberEnergyBarParam);

		viewInitializationSignals.Add(numberEnergyBarOnLevelAlivedDddSignal);

		activeNumberEnergyBarControllerSignal.Dispatch ();
	}

	public void SetNumberEnergyBar(float totalEnergy, int goodMovesToFill, int badMovesToUnfill){

		EnergyBarSettingsParam numberEnergyBarParam = new EnergyBarSettingsParam (
			totalEnergy, 
			totalEnergy / goodMovesToFill, 
			totalEnergy / badMovesToUnfill);

		InitColorEnergyBar (numberEnergyBar, numberEnergyBarParam);

		viewInitializationSignals.Add(numberEnergyBarOnLevelAlivedDddSignal);

		activeNumberEnergyBarControllerSignal.Dispatch ();
	}
}
