/// <summary>
/// Wheel gift: one super dice.
/// </summary>
public interface ISuperDiceWheelGift : IWheelGift {
}
