/// <summary>
/// Shop item: the Parti01Lato upgrade, one level per purchase.
/// </summary>
public interface IParti01LatoUpgradeSTIT : IUpgradesSTIT {
}
