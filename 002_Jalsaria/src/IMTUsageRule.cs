/// <summary>
/// A rule telling whether a magic tool can be used.
/// </summary>
public interface IMTUsageRule {

	bool IsUsable();

}
