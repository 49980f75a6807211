/// <summary>
/// Wheel gift: one hot air balloon.
/// </summary>
public interface IHotAirBalloonWheelGift : IWheelGift {
}
