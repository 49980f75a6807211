/*
 * Builds golden digit objects for a number under this transform on PanelLayer1, at
 * numberOrderInLayer.
 */
using UnityEngine;

public class LevelPassedPanelNumesNumberPutter : MonoBehaviour{

    public int numberOrderInLayer;

    public void PutNumber(int number)  {
       NumberGOsCreator.getIstance().CreateAndPutNumber(number, this.transform, "PanelLayer1", numberOrderInLayer,
           NumberGOsCreator.DigitColor.GoldenDigit);
    }
}
