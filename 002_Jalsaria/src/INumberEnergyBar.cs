/// <summary>
/// Energy bar for numbers; it adds no members to IEnergyBar.
/// </summary>
public interface INumberEnergyBar : IEnergyBar {
}
