/// <summary>
/// Wheel gift: one bin booster use.
/// </summary>
public interface ICestinoUsageWheelGift : IWheelGift {
}
