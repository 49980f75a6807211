/*
 * Labels a multiplier sub-goal. SetUp keeps the parameter for the mediator's comparison and writes
 * "x" plus the factor into the child Text. It tints the text for a specific color and appends a
 * side letter.
 */
using UnityEngine;
using UnityEngine.UI;


public class MultiplierStateTargetView : TargetInGpView {

    public IMultiplierTargetParam targetParam;

    public MultiplierStateTargetView() {
    }

    public void Init() {
    }

    public void SetUp(IMultiplierTargetParam targetParam) {
        this.targetParam = targetParam;
        Text targetText = GetComponentInChildren<Text>();
        GameColors colorToTrip = targetParam.Color;
        targetText.text = "x"+targetParam.Factor;
        if (colorToTrip != GameColors.NO_COLOR) {
            targetText.color = ColorBijector.getRGBColorFromGameColor(colorToTrip);
        }
		IDSides sideMatrix = targetParam.Side;
		if (sideMatrix != IDSides.NO_SIDE) {
			// Only UP, RIGHT and LEFT append a letter (D, R, L). Other sides leave a label such as
			// "x3".
			switch(sideMatrix) {
			case IDSides.UP :
				targetText.text = targetText.text + "D";
				break;
			case IDSides.RIGHT :
				targetText.text = targetText.text + "R";
				break;
			case IDSides.LEFT :
				targetText.text = targetText.text + "L";
				break;
			}

		}
	}
}
