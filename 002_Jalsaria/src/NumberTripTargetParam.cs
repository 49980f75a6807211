/*
 * One number-trip sub-goal: a number, a color that defaults to NO_COLOR, and a mutable achieved
 * flag. The number and color are readonly after construction.
 */
using System;


public class NumberTripTargetParam : IEquatable<INumberTripTargetParam>, INumberTripTargetParam {
    private readonly int numbertToTrip;
    private readonly GameColors colorToTrip;
    private bool achieved;

    public NumberTripTargetParam(int numberToTrip, GameColors colorToTrip= GameColors.NO_COLOR) {
        this.numbertToTrip = numberToTrip;
        this.colorToTrip = colorToTrip;
        this.achieved = false;
    }

    public int GetNumberToTrip() {
        return numbertToTrip;
    }
    public GameColors GetColorToTrip() {
        return colorToTrip;
    }

    public void SetAsAchieved() {
        achieved = true;
    }
    public bool isAchieved() {
        return achieved;
    }

    /// <summary>
    /// Compares only the number and the color; the achieved flag is ignored.
    /// </summary>
    public bool Equals(INumberTripTargetParam other) {
        return numbertToTrip == other.GetNumberToTrip() && colorToTrip==other.GetColorToTrip();
    }
}
