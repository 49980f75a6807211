/// <summary>
/// The number energy bar of a level; its signals are the NumberEnergyBar DDD signals.
/// </summary>
public class NumberEnergyBar : EnergyBarBase<NumberEnergyBarUpdatedDDDSignal, NumberEnergyBarFulledDDDSignal, NumberEnergyBarEmptyDDDSignal, NumberEnergyBarPowerActivatedDDDSignal, NumberEnergyBarPowerDeactivatedDDDSignal>, INumberEnergyBar
{
	/// <summary>
	/// These signals are injected by type and are not used here directly; PostConstruct only hands
	/// them to the base class.
	/// </summary>
	[Inject] public NumberEnergyBarUpdatedDDDSignal updatedSignal { get; set; }
	[Inject] public NumberEnergyBarFulledDDDSignal fulledSignal { get; set; }
	[Inject] public NumberEnergyBarEmptyDDDSignal emptySignal { get; set; }
	[Inject] public NumberEnergyBarPowerActivatedDDDSignal powerActivatedDddSignal { get; set; }
	[Inject] public NumberEnergyBarPowerDeactivatedDDDSignal powerDeactivatedDddSignal { get; set; }

	/// <summary>
	/// This runs after injection, so the injected signals exist by then; the base class's signal
	/// fields point at these instances only once this has run.
	/// </summary>
	[PostConstruct]
	public void PostConstruct()
	{
		// Each assignment pairs one base field with its matching DDD signal, and swapping two of
		// them would fire the wrong event.
		energyBarChangedDDDSignal = updatedSignal;
		energyBarFullSignal = fulledSignal;
		energyBarEmptySignal = emptySignal;
		powerActivatedSignal = powerActivatedDddSignal;
		powerDeactivatedSignal = powerDeactivatedDddSignal;
	}
}
