/// <summary>
/// Energy bar for colours; it adds no members to IEnergyBar.
/// </summary>
public interface IColorEnergyBar : IEnergyBar {
}
