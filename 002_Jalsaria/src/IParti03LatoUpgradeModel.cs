/// <summary>
/// Level of the Parti03Lato upgrade, saved on disk.
/// </summary>
public interface IParti03LatoUpgradeModel : IUpgrade, ITrippySerializable {
}
