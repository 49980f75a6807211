/// <summary>
/// The player's coins.
/// </summary>
public interface ICoinsModel : IVirtualCurrency, ITrippySerializable
{
}
