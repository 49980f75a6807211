/*
 * One multiplier sub-goal: a minimum factor, an optional color and an optional side, where
 * NO_COLOR and NO_SIDE match anything in the updater command, plus a mutable achieved flag. The
 * four constructors fill omitted fields with those values through Init.
 */
using System;

public class MultiplierTargetParameter : MultiplierParameter,IMultiplierTargetParam, IEquatable<IMultiplierTargetParam> {
    private bool isAchieved;

    public MultiplierTargetParameter(int factor, GameColors color, IDSides side) {
        Init(factor, color, side);
    }
    public MultiplierTargetParameter(int factor, IDSides side) {
        Init(factor,GameColors.NO_COLOR, side);
    }
    public MultiplierTargetParameter(int factor, GameColors color) {
        Init(factor, color, IDSides.NO_SIDE);
    }
    public MultiplierTargetParameter(int factor) {
        Init(factor, GameColors.NO_COLOR, IDSides.NO_SIDE);
    }

    private void Init(int factor, GameColors color, IDSides side) {
        this.Factor = factor;
        this.Color = color;
        this.Side = side;
        this.isAchieved = false;
    }

    public void SetAsAchieved() {
        isAchieved = true;
    }
    public bool IsAchieved() {
        return isAchieved;
    }

    public bool Equals(IMultiplierTargetParam other) {
        // Equality ignores the achieved flag, so a met and an unmet sub-goal with the same factor,
        // color and side compare equal.
        return Factor.Equals(other.Factor) && Color.Equals(other.Color) && Side.Equals(other.Side);
    }
}
