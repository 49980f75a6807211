/// <summary>
/// The swapper is usable only when the board holds at least two unfrozen numes.
/// </summary>
public class SwapperUsageRule : MTUsageRule, IMTUsageRule, ISwapperUsageRule
{
    public SwapperUsageRule()
    {
    }

    public override bool IsUsable()
    {
        return GPMatrixUtil.ThereAreAtLeastTwoNotFreezedNumeOnBoard(matrixBoxes, matrixFreeze);
    }
}
