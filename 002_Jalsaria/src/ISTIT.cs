/// <summary>
/// Shop item (STIT): it can be bought and given as a gift.
/// </summary>
public interface ISTIT : IPurchasable, IGiftable {
}
