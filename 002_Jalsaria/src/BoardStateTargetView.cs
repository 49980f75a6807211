/*
 * Shows a board-state target: up to three multiplier objects, each tinted and labelled with a
 * number, plus a check mark that grows when the target is reached. SetBoardState first hides every
 * multiplier object, then turns on and fills only the one addressed by each parameter's side, so
 * sides absent from the parameters stay hidden. The child indices of this object and of each
 * multiplier object must match the layout the constants assume.
 */
using UnityEngine;
using DG.Tweening;

public class BoardStateTargetView : TargetInGpView
{

    private const int SPUNTA_GO_FICO_ORDER = 1;
    private const int NUMBER_PH_FICO_ORDER = 0;

    private const int HALF_SX_MULTI_FICO_ORDER = 1;
    private const int HALF_DX_MULTI_FICO_ORDER = 2;

    private NumberGOsCreator numberGOsCreator;

    private Transform spuntaGo;

    public GameObject[] MultiplierGo = new GameObject[3];

    public void Init(){
        // empty
    }

    protected override void Awake()
    {
        base.Awake();
        numberGOsCreator = NumberGOsCreator.getIstance();
        spuntaGo = transform.GetChild(SPUNTA_GO_FICO_ORDER);
    }

    public void SetBoardState(IBoardStateParameter[] targetParams){
        HideAllMultiplierGo();
        foreach( IBoardStateParameter param in targetParams ){
            // Two parameters with the same side reuse one object, and the later colour overwrites
            // the earlier unless it is NO_COLOR.
            SetMultiplierState(param.Side, param.Color, param.Factor);
        }
    }

    private void SetMultiplierState(IDSides side, GameColors color, int factor){
        GameObject multiplierGo = GetMultiplierFromId(side);
        multiplierGo.SetActive(true);
        SetMultiplierColor(multiplierGo, color);
        SetMultiplierFactor(multiplierGo, factor);
    }

    /// <summary>
    /// GameColors.NO_COLOR keeps whatever colour the two halves already have in the prefab.
    /// </summary>
    private void SetMultiplierColor(GameObject multiplierGo, GameColors color){
        if( color != GameColors.NO_COLOR ){
            multiplierGo.transform.GetChild(HALF_SX_MULTI_FICO_ORDER).GetComponent<tk2dSprite>().color
                = ColorBijector.getRGBColorFromGameColor(color);
            multiplierGo.transform.GetChild(HALF_DX_MULTI_FICO_ORDER).GetComponent<tk2dSprite>().color
                = ColorBijector.getRGBColorFromGameColor(color);
        }
    }

    private void SetMultiplierFactor(GameObject multiplierGo, int factor){
        Transform numberPlaceHolder = multiplierGo.transform.GetChild(NUMBER_PH_FICO_ORDER);
        numberGOsCreator.CreateAndPutNumber(factor, numberPlaceHolder, NumberGOsCreator.DigitColor.RED);
    }

    private void HideAllMultiplierGo(){
        foreach( GameObject multiGo in MultiplierGo ){
            multiGo.SetActive(false);
        }
    }

    private GameObject GetMultiplierFromId(IDSides side){
        // The side's integer value is used directly as the array index, so a value outside the
        // array's bounds throws IndexOutOfRangeException; with three slots, only 0 to 2 are valid.
        return MultiplierGo[((int)side)];
    }

    public override void TargetReached()
    {
        spuntaGo.DOScale(Vector3.one, ANIM_COMPLETED_DURATION);
        PlayTargetReachedSound();
    }

}
