/// <summary>
/// Shop item: the first magic tools bundle.
/// </summary>
public interface IMagicToolss01BundleSTIT : IBundleSTIT {
}
