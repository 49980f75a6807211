/// <summary>
/// Level of the Parti02Lato upgrade, saved on disk.
/// </summary>
public interface IParti02LatoUpgradeModel : IUpgrade, ITrippySerializable {
}
