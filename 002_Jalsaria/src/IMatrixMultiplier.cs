/// <summary>
/// Per-side multiplier state: a factor and a colour for each side, read and set by IDSides or by
/// the side's int row. Separate resets clear the factor, the colour or both.
/// </summary>
public interface IMatrixMultiplier : IMatrixBase {
	int getMultiplierFactor(IDSides idSide);
	int getMultiplierFactor(int side);
	void setMultiplierFactor(IDSides idSide, int factor);
	void setMultiplierFactor(int side, int factor);
	void increseMultiplierFactor(int side);
	void increaseMultiplierFactorWithoutTellTheWorld(int side);
	void decreaseMultiplierFactor(IDSides idSide);
	void decreaseMultiplierFactor(int side);
	void resetMultiplierFactor(int side);
	GameColors getMultiplierColor(int side);
	void setMultiplierColor(int side, GameColors mColor);
	void resetMultiplierColor(int side);
	void resetMultiplierColorAndFactor(IDSides side);
	void resetMultiplierColorAndFactor(int side);
}
