/// <summary>
/// Wheel gift: one glove booster use.
/// </summary>
public interface IGuantoUsageWheelGift : IWheelGift {
}
