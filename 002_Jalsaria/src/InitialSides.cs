/// <summary>
/// Number of sides a matrix is built with; the value is the count.
/// </summary>
public enum InitialSides {
	THREE = 3
}
