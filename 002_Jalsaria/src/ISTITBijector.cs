/// <summary>
/// Finds the shop item of an id, or of an IDStit name.
/// </summary>
public interface ISTITBijector {

	ISTIT GetStitByName(string stitName);

	ISTIT GetStitTById(IDStit stitID);

	ISTIT GetSTITByNameSuffixTrim(string stitName, string suffixToTrim);

	ISTIT GetSTITByNameSuffixTrim(string stitName);
}
