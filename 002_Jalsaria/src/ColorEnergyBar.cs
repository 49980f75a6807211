/// <summary>
/// The color energy bar of a level; its signals are the ColorEnergyBar DDD signals.
/// </summary>
public class ColorEnergyBar : EnergyBarBase<ColorEnergyBarUpdatedDDDSignal, ColorEnergyBarFulledDDDSignal, ColorEnergyBarEmptyDDDSignal, ColorEnergyBarPowerActivatedDDDSignal, ColorEnergyBarPowerDeactivatedDDDSignal>, IColorEnergyBar
{
	[Inject] public ColorEnergyBarUpdatedDDDSignal updatedSignal { get; set; }
	[Inject] public ColorEnergyBarFulledDDDSignal fulledSignal { get; set; }
	[Inject] public ColorEnergyBarEmptyDDDSignal emptySignal { get; set; }
	[Inject] public ColorEnergyBarPowerActivatedDDDSignal powerActivatedDddSignal { get; set; }
	[Inject] public ColorEnergyBarPowerDeactivatedDDDSignal powerDeactivatedDddSignal { get; set; }

	/// <summary>
	/// Strange calls this once all five properties are injected; it copies each into the matching
	/// inherited field, so the generic base holds the colour bar's own updated, full, empty,
	/// power-on and power-off signal instances. Before it runs, those fields are unset.
	/// </summary>
	[PostConstruct]
	public void PostConstruct()
	{
		energyBarChangedDDDSignal = updatedSignal;
		energyBarFullSignal = fulledSignal;
		energyBarEmptySignal = emptySignal;
		powerActivatedSignal = powerActivatedDddSignal;
		powerDeactivatedSignal = powerDeactivatedDddSignal;
	}
}
