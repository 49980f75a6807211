/// <summary>
/// A rule telling whether using a magic tool is useful.
/// </summary>
public interface IMTUsefulnessRule {

	bool IsUseful();

}
