/// <summary>
/// Useful when the board holds at least four unfrozen numes and at least three of them share a
/// colour or a number.
/// </summary>
public class ClawUsefulnessRule : IMTUsefulnessRule, IClawUsefulnessRule {
    [Inject]
    public IMatrixUtils matrixUtils { get; set; }

    public bool IsUseful() {
        var modelNumbersInMatrix = matrixUtils.GetAllUnfreezedNumesInBoard();
        return modelNumbersInMatrix.Count >= 4 && (
                   matrixUtils.ThereAreAtLeastTheseNumesWithSameColor(modelNumbersInMatrix, 3) ||
                   matrixUtils.ThereAreAtLeastTheseNumesWithSameNumber(modelNumbersInMatrix, 3)
               );
    }
}
