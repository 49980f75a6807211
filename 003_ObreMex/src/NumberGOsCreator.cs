/*
 * Builds on-screen numbers from pooled digit objects. A placeholder prefab with one child slot per
 * digit is instantiated, and each digit, spawned from the "DigitsPond" pool by its name in the
 * chosen colour, is parented into its slot. Overloads place the result under a parent and set its
 * sorting layer and order through the required SortingLayerChanger; plus and cross objects come
 * from the same pool. DespawnNumber undoes CreateNumber, so it needs the same number.
 */
using UnityEngine;
using PathologicalGames;

[RequireComponent(typeof(SortingLayerChanger))]
public class NumberGOsCreator : MonoBehaviour
{
    const string DEFAULT_NUMBER_LAYER = "Quantity Layer";

    /// <summary>
    /// Set in Awake, so getIstance returns null until an instance has woken and afterwards returns
    /// the most recently woken one.
    /// </summary>
    private static NumberGOsCreator numberGOsCreatorIstance = null;

    public enum DigitColor
    {
        Blue, White,
        // Colours the callers ask for; this creator holds digit sets for Blue and White only.
        Red, yellow, GoldenDigit, TRANSPARENT, COLORED,

        // The names the callers use for the colours above, each for the one it means.
        WHITE = White,
        RED = Red,
    }

    public Transform OneDigitNumberStruct;

    [Header("White")]
    public Transform TwoDigitsWhiteNumberStruct;
    public Transform ThreeDigitsWhiteNumberStruct;
    [Header("Blue")]
    public Transform TwoDigitsBlueNumberStruct;
    public Transform ThreeDigitsBlueNumberStruct;

    [Header("Other")]
    public Transform CrossedOneDigitNumberStruct;
    public Transform CrossedTwoDigitNumberStruct;

    private SpawnPool digitsPond;
    private SortingLayerChanger sortingLayerChanger;

    void Awake()
    {
        numberGOsCreatorIstance = this;
        SecureSpawnFind();
    }

    void Start()
    {
        secureReferences();
    }

    /// <summary>
    /// Puts the number on the "Quantity Layer" sorting layer; the overloads below take a layer, or
    /// a layer and an order in layer, instead.
    /// </summary>
    public Transform GetNumberGo(int number, DigitColor digitColor = DigitColor.White)
    {
        Transform numberGO = CreateNumber(number, digitColor);
        sortingLayerChanger.ChangeAllSpriteSortingLayer(numberGO, DEFAULT_NUMBER_LAYER);
        return numberGO;
    }

    public Transform GetNumberGo(int number, string sortingLayer, DigitColor digitColor = DigitColor.White)
    {
        Transform numberGO = CreateNumber(number, digitColor);
        sortingLayerChanger.ChangeAllSpriteSortingLayer(numberGO, sortingLayer);
        return numberGO;
    }

    /// <summary>
    /// The order is applied after the layer and reaches only the tk2dSprite components.
    /// </summary>
    public Transform GetNumberGo(int number, string sortingLayer, int orderInLayer, DigitColor digitColor = DigitColor.White) {
        Transform numberGo = GetNumberGo(number, sortingLayer, digitColor);
        sortingLayerChanger.ChangeAllSpriteOrderInLayer(numberGo, orderInLayer);
        return numberGo;
    }

    private Transform CreateNumber(int number, DigitColor digitColor) {
        // Called first because the pool or the SortingLayerChanger may still be unset if the
        // lookup in Awake found nothing.
        SecureSpawnFind();
        string[] digits = null;

        switch (digitColor) {
            case DigitColor.White:
                digits = PooledObjects.WhiteDigits;
                break;
            case DigitColor.Blue:
                digits = PooledObjects.BlueDigits;
                break;
            default:
                // A colour without a digit set of its own is drawn with the white digits.
                digits = PooledObjects.WhiteDigits;
                break;
        }

        // Digits come most significant first, so 305 gives [3, 0, 5] and a three-digit
        // placeholder.
        int[] digitsArray = NumberUtil.splitNumberIntoDigits(number);
        Transform numberPH = GetNumberPh(digitsArray.Length, digitColor);

        for (int i = 0; i < digitsArray.Length; i++)
        {
            Transform digitPH = numberPH.GetChild(i);
            // The digit value indexes the colour's name array, so for 305 slot 0 gets the name at
            // index 3, slot 1 index 0 and slot 2 index 5.
            Transform digitGO = digitsPond.Spawn(digits[digitsArray[i]]);
            digitGO.SetParent(digitPH.transform);
            // Reset so each digit sits at its slot's centre at unit scale, whatever transform it
            // had in the pool.
            digitGO.localScale = Vector3.one;
            digitGO.localPosition = Vector3.zero;
        }
        // The placeholder is a fresh instance, not a pooled one, which is why DespawnNumber
        // destroys it.
        return numberPH;
    }

    public Transform CreateAndPutNumber(int number, Transform parent, DigitColor digitColor = DigitColor.White)
    {
        Transform numberGO = GetNumberGo(number, digitColor);
        // SetParent keeps the world transform by default and would change the local scale, so the
        // placeholder's own scale is saved here and restored after reparenting.
        Vector3 preservedScale = numberGO.localScale;

        numberGO.SetParent(parent);
        numberGO.localPosition = Vector3.zero;
        numberGO.localScale = preservedScale;
        numberGO.localRotation = Quaternion.Euler(Vector3.zero);

        return numberGO;
    }

    public Transform CreateAndPutNumber(int number, Transform parent, string sortingLayer, DigitColor digitColor = DigitColor.White)
    {
        // GetNumberGo has already put it on "Quantity Layer"; the given layer replaces that here.
        Transform numberGO = CreateAndPutNumber(number, parent, digitColor);
        sortingLayerChanger.ChangeAllSpriteSortingLayer(numberGO, sortingLayer);

        return numberGO;
    }

    public Transform CreateAndPutNumber(int number, Transform parent, string sortingLayer, int orderInLayer, DigitColor digitColor = DigitColor.White) {
        Transform numberGO = CreateAndPutNumber(number, parent, sortingLayer, digitColor);
        sortingLayerChanger.ChangeAllSpriteOrderInLayer(numberGO, orderInLayer);

        return numberGO;
    }

    public Transform GetCrossedNumberGo(int number, string sortingLater = "Quantity Layer")
    {
        // Only one- and two-digit numbers have a crossed structure; three or more digits throw.
        int numberOfDigits = NumberUtil.splitNumberIntoDigits(number).Length;
        Transform numberWithCross;

        switch (numberOfDigits)
        {
            case 1:
                numberWithCross = (Transform)Instantiate(CrossedOneDigitNumberStruct);
                break;
            case 2:
                numberWithCross = (Transform)Instantiate(CrossedTwoDigitNumberStruct);
                break;
            default:
                throw new System.Exception("Invalid crossed number request");

        }

        //crossSprite
        SecureSpawnFind();
        // The blue cross goes into child 0 of the crossed structure, and the blue number is
        // parented to the structure itself, centred at unit scale.
        Transform crossSprite = digitsPond.Spawn("CROSS_BLUE");
        crossSprite.SetParent(numberWithCross.GetChild(0));
        crossSprite.localPosition = Vector3.zero;

        Transform numberGo = GetNumberGo(number, DigitColor.Blue);
        numberGo.SetParent(numberWithCross);
        numberGo.localPosition = Vector3.zero;
        numberGo.localScale = Vector3.one;

        // Applied last so the cross and the digits, which GetNumberGo put on "Quantity Layer", all
        // end on the requested layer.
        sortingLayerChanger.ChangeAllSpriteSortingLayer(numberWithCross, sortingLater);

        return numberWithCross;
    }

    /// <summary>
    /// The number decides how many slots are emptied, so it must be the one the placeholder was
    /// built for; each slot's first child goes back to the pool under the pool's transform.
    /// </summary>
    public void DespawnNumber(int number, Transform entireNumberPh)
    {
        int[] digits = NumberUtil.splitNumberIntoDigits(number);

        SecureSpawnFind();
        for (int i = 0; i < digits.Length; i++)
        {
            digitsPond.Despawn(entireNumberPh.GetChild(i).GetChild(0), digitsPond.transform);
        }

        // The placeholder was instantiated, not spawned, so it is destroyed rather than despawned.
        Destroy(entireNumberPh.gameObject);
    }

    public Transform GetPlusGo() {
        SecureSpawnFind();
        return digitsPond.Spawn("Plus");
    }

    public Transform GetPlusGo(string sortingLater)
    {
        Transform go = GetPlusGo();
        sortingLayerChanger.ChangeAllSpriteSortingLayer(go, sortingLater);
        return go;
    }

    public Transform GetWhiteCrossGo() {
        SecureSpawnFind();
        return digitsPond.Spawn("CROSS_WHITE");
    }

    public Transform GetWhiteCrossGo(string sortingLater) {
        SecureSpawnFind();
        Transform go = digitsPond.Spawn("CROSS_WHITE");
        sortingLayerChanger.ChangeAllSpriteSortingLayer(go, sortingLater);
        return go;
    }

    public Transform GetBlueCrossGo() {
        SecureSpawnFind();
        return digitsPond.Spawn("CROSS_BLUE");
    }

    public Transform GetBlueCrossGo(string sortingLater) {
        SecureSpawnFind();
        Transform go = digitsPond.Spawn("CROSS_BLUE");
        sortingLayerChanger.ChangeAllSpriteSortingLayer(go, sortingLater);
        return go;
    }

    /// <summary>
    /// Returns any object spawned from the pool, such as the plus or a cross, under the pool's
    /// transform.
    /// </summary>
    public void DespawnPlusAndCross(Transform goTransform)
    {
        SecureSpawnFind();
        digitsPond.Despawn(goTransform, digitsPond.transform);
    }

    /// <summary>
    /// The one-digit placeholder is shared by both colours; two- and three-digit placeholders are
    /// chosen per colour, the white ones for a colour drawn with the white digits.
    /// </summary>
    private Transform GetNumberPh(int numberOfDigits, DigitColor digitColor)
    {
        Transform numberPH = null;
        
        switch (numberOfDigits)
        {
            case 1:
                numberPH = OneDigitNumberStruct;
                break;
            case 2:
                if (digitColor != DigitColor.Blue)
                {
                    numberPH = TwoDigitsWhiteNumberStruct;
                }
                else if (digitColor == DigitColor.Blue)
                {
                    numberPH = TwoDigitsBlueNumberStruct;
                }
                break;
            case 3:
                switch (digitColor)
                {
                    case DigitColor.Blue:
                        numberPH = ThreeDigitsBlueNumberStruct;
                        break;
                    default:
                        numberPH = ThreeDigitsWhiteNumberStruct;
                        break;
                }
                break;
            default:
                break;

        }
        return (Transform)Instantiate(numberPH);
    }

    void secureReferences()
    {
    }

    private void SecureSpawnFind()
    {
        // Retried on each spawning call while still null, so a pool registered after this Awake is
        // still found.
        if (digitsPond == null)
        {
            digitsPond = SpawnFinder.findSpanwPool("DigitsPond");
        }

        if (sortingLayerChanger == null) {
            sortingLayerChanger = GetComponent<SortingLayerChanger>();
        }
    }

    public static NumberGOsCreator getIstance()
    {
        return numberGOsCreatorIstance;
    }
}
