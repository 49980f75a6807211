/// <summary>
/// Ids of the magic tool shop controllers; each is the name of its prefab in the "MTShopCTRLPond" pool.
/// </summary>
public enum ID_MT_SHOP_CTRL
{
}
