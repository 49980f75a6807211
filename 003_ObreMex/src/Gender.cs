/// <summary>
/// The user's gender for tracking. AndroidFlurryTracking casts it by value to Prime31.FlurryGender,
/// so the members keep that enum's order.
/// </summary>
public enum Gender {
	Male,
	Female
}
