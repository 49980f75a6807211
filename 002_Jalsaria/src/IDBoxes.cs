/// <summary>
/// Boxes of the board, 1-based and row-major: side row * boxes per side + column + 1 (MatrixBase).
/// Same numbers as GameplayElement.BOX1 to BOX9, which are cast to IDBoxes.
/// </summary>
public enum IDBoxes {
	BOX1 = 1,
	BOX2,
	BOX3,
	BOX4,
	BOX5,
	BOX6,
	BOX7,
	BOX8,
	BOX9
}
