/// <summary>
/// The player's diamonds.
/// </summary>
public interface IDiamondsModel : IVirtualCurrency, ITrippySerializable
{
}
