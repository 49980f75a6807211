/// <summary>
/// Selfie caps; TappoIDsBijector parses the names from GameObject names.
/// </summary>
public enum TappoID {
	FacciaBenny,
	FacciaBlueny,
	FacciaFury,
	FacciaPeppy,
	FacciaSamantha
}
