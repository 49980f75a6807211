/// <summary>
/// Level of the Parti01Lato upgrade, saved on disk.
/// </summary>
public interface IParti01LatoUpgradeModel : IUpgrade, ITrippySerializable {
}
