/*
 * Tracks an energy value between zero and a configured total. IncreaseEnergy raises it by a fixed
 * step and DecreaseEnergy lowers it by another, and each change dispatches the new fraction of the
 * total. Reaching either end also dispatches a full or empty signal. Initialize must run before
 * the other calls, and the signal fields must already be assigned.
 */
using System;
using strange.extensions.signal.impl;

	
public class EnergyBarBase<CHANGED, FULLED, EMPTY, POWER_ACTIVATED, POWER_DEACTIVATED> : IEnergyBar
	where CHANGED : Signal<float>
	where FULLED : Signal
	where EMPTY : Signal
	where POWER_ACTIVATED : Signal
	where POWER_DEACTIVATED : Signal
{
	private const float PRECISION = .1f;

	private float totalEnergy;
	private float increaseFactor;
	private float decreaseFactor;

	private float currentEnergy;

	private bool isPowerActive;

	//Signals
	protected CHANGED energyBarChangedDDDSignal;
	protected FULLED energyBarFullSignal;
	protected EMPTY energyBarEmptySignal;
	protected POWER_ACTIVATED powerActivatedSignal;
	protected POWER_DEACTIVATED powerDeactivatedSignal;

	public void Initialize(EnergyBarSettingsParam energyBarSettingsParam){

		this.totalEnergy = energyBarSettingsParam.TotalEnergy;
		this.increaseFactor = energyBarSettingsParam.IncreaseFactor;
		this.decreaseFactor = energyBarSettingsParam.DecreaseFactor;
		this.currentEnergy = 0;
	}

	public void ActivePower(){

		isPowerActive = true;
		powerActivatedSignal.Dispatch ();
	}

	public void DeactivePower(){
		
		isPowerActive = false;
		powerDeactivatedSignal.Dispatch ();
	}

	public bool IsPowerActive(){
		
		return isPowerActive;
	}

	public void IncreaseEnergy(){

		// A rise that would land within PRECISION of the total snaps to full. For example, with
		// total 10 and step 3 the values go 3, 6, 9, then 10, and the full signal fires; every
		// later call at full fires it again.
		if (currentEnergy + increaseFactor >= totalEnergy - PRECISION) {
			currentEnergy = totalEnergy;
			EnergyBarChanged ();
			energyBarFullSignal.Dispatch ();
		} else {
			currentEnergy += increaseFactor;
			EnergyBarChanged ();
		}
	}

	public void DecreaseEnergy(){

		// A drop that would leave 0.1 or less snaps to zero and dispatches the empty signal, which
		// repeats on each later call at zero.
		if (currentEnergy - decreaseFactor <= PRECISION) {
			currentEnergy = 0;
			EnergyBarChanged ();
			energyBarEmptySignal.Dispatch ();
		} else {
			currentEnergy -= decreaseFactor;
			EnergyBarChanged ();
		}
	}

	public float GetCurrentEnergy(){
		return currentEnergy;
	}

	public float GetTotalEnergy(){
		return totalEnergy;
	}

	/**
	* this method check if current energy is > then 0.001 
	* because of the precision
	*/
	public bool ThereIsSomeEnergy(){
		return Math.Abs(currentEnergy) >= .001f;
	}

	private void EnergyBarChanged(){

		// The total must be nonzero, or this fraction comes out NaN or infinite.
		float energyPercentage = currentEnergy / totalEnergy;
		energyBarChangedDDDSignal.Dispatch (energyPercentage);
	}
}
