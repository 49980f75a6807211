/// <summary>
/// Shop item: the Parti02Lato upgrade, one level per purchase.
/// </summary>
public interface IParti02LatoUpgradeSTIT : IUpgradesSTIT {
}
