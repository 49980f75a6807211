/// <summary>
/// Sides of the board; the value is the side's matrix row (MatrixBase casts rows to IDSides).
/// NO_SIDE stands for any side or a side not chosen.
/// </summary>
public enum IDSides {
	UP = 0,
	LEFT = 1,
	RIGHT = 2,
	NO_SIDE = 3
}
