/// <summary>
/// Wheel gift: one dice.
/// </summary>
public interface IDiceWheelGift : IWheelGift {
}
