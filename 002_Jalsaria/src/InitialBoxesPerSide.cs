/// <summary>
/// Number of boxes per side a matrix is built with; the value is the count.
/// </summary>
public enum InitialBoxesPerSide {
	THREE = 3
}
