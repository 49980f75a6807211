/// <summary>
/// Wheel gift: one balloon.
/// </summary>
public interface IBalloonWheelGift : IWheelGift {
}
