/*
 * Labels a trip-at-least sub-goal. SetUp keeps the parameter and writes ">=" plus the number into
 * the child Text, for example ">=5". It tints the text only for a specific color.
 */
using UnityEngine;
using UnityEngine.UI;

public class TripAtLeastThisNumberView : TargetInGpView {

    public INumberTripTargetParam targetParam;

    public TripAtLeastThisNumberView() {
    }

    public void Init() {
    }

    public void SetUp(INumberTripTargetParam targetParam) {
        this.targetParam = targetParam;
        Text targetText = GetComponentInChildren<Text>();
        GameColors colorToTrip = targetParam.GetColorToTrip();
        targetText.text = ">=" + targetParam.GetNumberToTrip();
        if (colorToTrip != GameColors.NO_COLOR) {
            targetText.color = ColorBijector.getRGBColorFromGameColor(colorToTrip);
        }
    }
}
