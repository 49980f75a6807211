/// <summary>
/// Shop item: the Parti03Lato upgrade, one level per purchase.
/// </summary>
public interface IParti03LatoUpgradeSTIT : IUpgradesSTIT {
}
