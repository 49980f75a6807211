/// <summary>
/// Usable when the base rule allows it and the box and freeze matrices show an empty, unfrozen box.
/// </summary>
public class ClawUsageRule : MTUsageRule, IMTUsageRule, IClawUsageRule {
    public override bool IsUsable() {
        return base.IsUsable() &&
               GPMatrixUtil.ThereIsAnotFreezedEmptyBox(matrixBoxes, matrixFreeze);
    }
}
