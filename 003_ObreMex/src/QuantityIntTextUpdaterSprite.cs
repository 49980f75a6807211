using UnityEngine;

public class QuantityIntTextUpdaterSprite : MonoBehaviour, IQuantityTextUpdater {

    const string SORTING_LAYER = "Quantity Layer";

    public Transform quantity_PH;

    private NumberGOsCreator numberGOsCreator;

    /// <summary>
    /// -1 marks that nothing has been shown yet, so the first clear takes the plus/cross branch.
    /// </summary>
    private int currentQuantity = -1;
    private int prevQuantity = -1;

    void Awake()
    {
        numberGOsCreator = GameObject.Find("NumberGOsCreator").GetComponent<NumberGOsCreator>();
    }


    /// <summary>
    /// Updates the visual amount of the quantity.
    /// The quantity MUST be a positive integer (not zero) otherwise a plus will be shows
    /// </summary>
    /// <param name="value"></param>
    public void UpdateVisualQuantity(int value)
    {
        // The previous value is kept because clearPH needs it to know which kind of object to
        // despawn and how many digits it has.
        prevQuantity = currentQuantity;
        currentQuantity = value;

        CheckWhatToDo();
    }

    private void CheckWhatToDo()
    {

        clearPH();

        // Zero or negative values show a plus sign instead of a number.
        if (currentQuantity > 0)
        {
            ConvertIntToGoNumber();
        }
        else
        {
            activatePlusImage();
        }
    }

    private void ConvertIntToGoNumber()
    {
        //Nota: dovrebbe generare il numero ed impostarlo come figlio del quantity PH
        numberGOsCreator.CreateAndPutNumber(currentQuantity, quantity_PH, SORTING_LAYER);
    }

    public void activatePlusImage() {
        Transform plusGo = numberGOsCreator.GetPlusGo(SORTING_LAYER);
        plusGo.parent = quantity_PH;
        // The plus gets the placeholder's own localPosition, not zero, as its local offset.
        plusGo.localPosition = quantity_PH.localPosition;
        plusGo.localScale = new Vector3(2, 2);
    }

    private void clearPH()
    {
        // Only the first child is cleared, so the placeholder is expected to hold at most one
        // object.
        if (quantity_PH.childCount > 0)
        {
            if (prevQuantity > 0)
            {
                numberGOsCreator.DespawnNumber(this.prevQuantity, quantity_PH.GetChild(0));
                Destroy(quantity_PH.GetChild(0).gameObject);
            }
            else {
                numberGOsCreator.DespawnPlusAndCross(quantity_PH.GetChild(0));
            }
        }
    }
}
