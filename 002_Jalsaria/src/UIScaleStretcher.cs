/*
 * Adjusts the in-game board and UI layout at Awake for screens wider than a threshold ratio.
 * initVars first records the layout's current values as the normal case. If the screen ratio,
 * rounded to two decimals, exceeds LevelBoardConfig.THRESHOLD_TRIPPY_NUMES_RATIO, each Correct
 * method moves values linearly from normal toward fixed limits. The factor is the distance past
 * the threshold divided by the span from the threshold to BASE_HIGHEST_RATIO, so limits are
 * reached exactly at the highest ratio. At or below the threshold nothing changes.
 */
using UnityEngine;
using System;

public class UIScaleStretcher : MonoBehaviour
{
    [Header("Board Stuff")]
    public RectTransform BOARD_PH;
    public RectTransform CestinoR2;
    public RectTransform GuantoR2;
    public RectTransform ADDITIONAL_BOARD_ELEMENT_PH;

    [Header("Canvas UI Stuff")]
    public RectTransform CANVAS_ECONOMY_IN_GP_PH;
    public RectTransform POSITION_4_BUY_PANELS_PH;

    [Header("UI SUP STuff")]
    public tk2dSlicedSprite UISupSpriteSX;
    public tk2dSlicedSprite UISupSpriteDX;
    public RectTransform IMG_SFONDO_META_DUE;
    public RectTransform MOVES_AND_TIME_BLOCK_PH;
    public RectTransform BARRA_PUNTEGGIO_STELLE_PH;
    public RectTransform PUTEGGIO_BLOCK_PH;
    public RectTransform GPGOAL_BLOCK_PH;
    public RectTransform CENTRO_UI_PH;

    [Header("UI INF Stuff")]
    public tk2dSlicedSprite UIInfBoostersPlaceGO;
    public Transform BoosterPlace1;
    public Transform BoosterPlace2;
    public Transform BoosterPlace3;
    public RectTransform OPTION_PH;

    private const float NORMAL_CASE_COMMON_SCALE = 1.0f;

    private const float MAX_Y_POS_ADDY_ELEMS = -4f;
    private const float MAX_Y_POS_ECONOMY_IN_GP_PH = 61f;
    private const float MAX_Y_POS_4_BUY_PANELS_PH = -7.5f;

    private const float MAX_X_WIDTH_UISUP_IMG = 570f;
    private const float MAX_RESCALE_4_UI_SUP_STUFF = 0.9f;
    /// <summary>
    /// Each FIXED_DELTA_RESCALE constant is 1 minus its matching MAX_RESCALE value in float
    /// arithmetic, so those scales fall from 1.0 to that value across the window.
    /// </summary>
    private const float FIXED_DELTA_RESCALE_4_UI_SUP_STUFF = 0.100000024f;

    private const float MAX_RESCALE_4_BOOSTERS_PLACE = 0.8f;
    private const float FIXED_DELTA_RESCALE_4_BOOSTER_PLACE = 0.19999999f;

    private const float MAX_RESCALE_4_OPTION_BUTTON = 0.9f;
    private const float FIXED_DELTA_RESCALE_4_OPTION_BUTTON = 0.100000024f;

    /// <summary>
    /// Height UIInfBoostersPlaceGO reaches at the highest ratio.
    /// </summary>
    private const float FIXED_MAX_STRETCH_Y_UIINF_BARRA_BIANCA = 90f;

    /// <summary>
    /// Width of the interpolation window; every interpolated correction divides by it.
    /// </summary>
    private float WINDOW_RESCALE_DIFF_HIGHESTRATIO_THRESHOLD =
        LevelBoardConfig.BASE_HIGHEST_RATIO - LevelBoardConfig.THRESHOLD_TRIPPY_NUMES_RATIO;

    private float currentScreenRatio;
    private float currentDeltaRatio_ThresholdCurrent;

    private float deltaBoardAndAddyElemsScale;
    private Vector3 proportionedBoardAndAddyElemsScale;

    private float NORMAL_Y_POS_ADDY_ELEMS;

    private float FIXED_DELTA_Y_POS_ADDY_ELEMS;
    private float proportionedYPosAddyElems;


    private float NORMAL_Y_POS_ECONOMY_IN_GP_PH;

    private float FIXED_DELTA_Y_POS_ECONOMY_IN_GP_PH;
    private float proportionedYPosEconomyInGp;


    private float NORMAL_Y_POS_4_BUY_PANELS_PH;
    private float FIXED_DELTA_Y_POS_4_BUY_PANELS_PH;
    private float proportionedYPos4BuyPanels;


    private float NORMAL_CASE_X_WIDTH_UISUP_IMG;


    private float FIXED_DELTA_WIDTH_UISUP_IMG;
    private float proportionedUISupImgWidth;

    private float proportionedUISupStuffScale;
    private float proportionedBoosterPlaceScale;
    private float proportionedOptionButtonScale;


    private float NORMAL_CASE_Y_UIINF_BARRA_BIANCA;

    private float FIXED_DELTA_HEIGHT_Y_UIINF_BARRA_BIANCA;
    private float proportionedHeightBarraBianca;

    /// <summary>
    /// Must run before any correction: it records the unmodified values the FIXED_DELTA fields and
    /// interpolations are measured from.
    /// </summary>
    private void initVars()
    {
        NORMAL_Y_POS_ADDY_ELEMS = CestinoR2.localPosition.y;
        // E.g. CestinoR2 at y -10 gives a delta of 6, so halfway through the window both side
        // elements sit at y -7.
        FIXED_DELTA_Y_POS_ADDY_ELEMS = MAX_Y_POS_ADDY_ELEMS - NORMAL_Y_POS_ADDY_ELEMS;

        NORMAL_Y_POS_ECONOMY_IN_GP_PH = CANVAS_ECONOMY_IN_GP_PH.localPosition.y;
        FIXED_DELTA_Y_POS_ECONOMY_IN_GP_PH = MAX_Y_POS_ECONOMY_IN_GP_PH - NORMAL_Y_POS_ECONOMY_IN_GP_PH;

        NORMAL_Y_POS_4_BUY_PANELS_PH = POSITION_4_BUY_PANELS_PH.localPosition.y;
        FIXED_DELTA_Y_POS_4_BUY_PANELS_PH = MAX_Y_POS_4_BUY_PANELS_PH - NORMAL_Y_POS_4_BUY_PANELS_PH;

        NORMAL_CASE_X_WIDTH_UISUP_IMG = UISupSpriteSX.dimensions.x;
        FIXED_DELTA_WIDTH_UISUP_IMG = MAX_X_WIDTH_UISUP_IMG - NORMAL_CASE_X_WIDTH_UISUP_IMG;

        NORMAL_CASE_Y_UIINF_BARRA_BIANCA = UIInfBoostersPlaceGO.dimensions.y;
        // Subtracted below, so the height moves from normal to exactly 90 at the highest ratio;
        // normal 130 gives 40, and half the window gives 110.
        FIXED_DELTA_HEIGHT_Y_UIINF_BARRA_BIANCA = NORMAL_CASE_Y_UIINF_BARRA_BIANCA - FIXED_MAX_STRETCH_Y_UIINF_BARRA_BIANCA;

        currentScreenRatio = CameraHelper.getCurrentScreenRatio();

        // Starting board scale; only x and y are changed later, so z keeps the board's value.
        proportionedBoardAndAddyElemsScale = BOARD_PH.localScale;
    }

    private void Awake()
    {
        initVars();

        if (isCurrentRatioExceedingThreshold())
        {
            // Distance past the threshold, the numerator of every interpolation factor.
            currentDeltaRatio_ThresholdCurrent = currentScreenRatio - LevelBoardConfig.THRESHOLD_TRIPPY_NUMES_RATIO;

            CorrectBoardAndAddyElemsScaleAndPosition();

            CorrectEconomyInGpAndBuyPanelsPhPosition();

            CorrectScaleUISupStuff();

            CorrectBoosterAndOptionBScale();

            CorrectAltezzaBarraBiancaUIInf();
        }
    }

    private void CorrectBoardAndAddyElemsScaleAndPosition()
    {
        // Not interpolated: the scale shifts by the raw difference between the lowest base ratio
        // and the current ratio, e.g. lowest 0.56 and current 0.75 take a scale of 1 to 0.81.
        deltaBoardAndAddyElemsScale = LevelBoardConfig.BASE_LOWEST_RATIO - currentScreenRatio;

        proportionedBoardAndAddyElemsScale.x += deltaBoardAndAddyElemsScale;
        proportionedBoardAndAddyElemsScale.y += deltaBoardAndAddyElemsScale;

        BOARD_PH.localScale = proportionedBoardAndAddyElemsScale;
        // The two side elements share the board's scale so they stay in proportion.
        CestinoR2.localScale = proportionedBoardAndAddyElemsScale;
        GuantoR2.localScale = proportionedBoardAndAddyElemsScale;

        proportionedYPosAddyElems = NORMAL_Y_POS_ADDY_ELEMS + (currentDeltaRatio_ThresholdCurrent * FIXED_DELTA_Y_POS_ADDY_ELEMS / WINDOW_RESCALE_DIFF_HIGHESTRATIO_THRESHOLD);
        CestinoR2.localPosition = new Vector3(CestinoR2.localPosition.x, proportionedYPosAddyElems, CestinoR2.localPosition.z);
        // GuantoR2 also takes the y derived from CestinoR2's starting position, so both end level.
        GuantoR2.localPosition = new Vector3(GuantoR2.localPosition.x, proportionedYPosAddyElems, GuantoR2.localPosition.z);
    }

    private void CorrectEconomyInGpAndBuyPanelsPhPosition()
    {
        proportionedYPos4BuyPanels = NORMAL_Y_POS_4_BUY_PANELS_PH + (currentDeltaRatio_ThresholdCurrent * FIXED_DELTA_Y_POS_4_BUY_PANELS_PH / WINDOW_RESCALE_DIFF_HIGHESTRATIO_THRESHOLD);
        // The two-argument Vector3 constructor sets z to 0 for both placeholders.
        POSITION_4_BUY_PANELS_PH.localPosition = new Vector3(POSITION_4_BUY_PANELS_PH.localPosition.x, proportionedYPos4BuyPanels);

        proportionedYPosEconomyInGp = NORMAL_Y_POS_ECONOMY_IN_GP_PH + (currentDeltaRatio_ThresholdCurrent * FIXED_DELTA_Y_POS_ECONOMY_IN_GP_PH / WINDOW_RESCALE_DIFF_HIGHESTRATIO_THRESHOLD);
        CANVAS_ECONOMY_IN_GP_PH.localPosition = new Vector3(CANVAS_ECONOMY_IN_GP_PH.localPosition.x, proportionedYPosEconomyInGp);
    }

    private void CorrectBoosterAndOptionBScale()
    {
        // E.g. at half the window: booster places 1 - 0.1 = 0.9, option button 1 - 0.05 = 0.95.
        proportionedBoosterPlaceScale = NORMAL_CASE_COMMON_SCALE - ((currentDeltaRatio_ThresholdCurrent * FIXED_DELTA_RESCALE_4_BOOSTER_PLACE) / WINDOW_RESCALE_DIFF_HIGHESTRATIO_THRESHOLD);
        proportionedOptionButtonScale = NORMAL_CASE_COMMON_SCALE- ((currentDeltaRatio_ThresholdCurrent * FIXED_DELTA_RESCALE_4_OPTION_BUTTON) / WINDOW_RESCALE_DIFF_HIGHESTRATIO_THRESHOLD);

        BoosterPlace1.localScale = new Vector3(proportionedBoosterPlaceScale, proportionedBoosterPlaceScale, proportionedBoosterPlaceScale);
        BoosterPlace2.localScale = new Vector3(proportionedBoosterPlaceScale, proportionedBoosterPlaceScale, proportionedBoosterPlaceScale);
        BoosterPlace3.localScale = new Vector3(proportionedBoosterPlaceScale, proportionedBoosterPlaceScale, proportionedBoosterPlaceScale);
        OPTION_PH.localScale = new Vector3(proportionedOptionButtonScale, proportionedOptionButtonScale, proportionedOptionButtonScale);
    }

    private void CorrectAltezzaBarraBiancaUIInf()
    {
        proportionedHeightBarraBianca = NORMAL_CASE_Y_UIINF_BARRA_BIANCA - ((currentDeltaRatio_ThresholdCurrent * FIXED_DELTA_HEIGHT_Y_UIINF_BARRA_BIANCA) / WINDOW_RESCALE_DIFF_HIGHESTRATIO_THRESHOLD);
        // Only the sliced sprite's height changes; its width is kept.
        UIInfBoostersPlaceGO.dimensions = new Vector2(UIInfBoostersPlaceGO.dimensions.x, proportionedHeightBarraBianca);
    }

    private void CorrectScaleUISupStuff()
    {
        // Header placeholders shrink toward 0.9 keeping their z scale, and the side sprites' width
        // moves toward 570, both by the same factor.
        proportionedUISupStuffScale = NORMAL_CASE_COMMON_SCALE - ((currentDeltaRatio_ThresholdCurrent * FIXED_DELTA_RESCALE_4_UI_SUP_STUFF)/WINDOW_RESCALE_DIFF_HIGHESTRATIO_THRESHOLD);

        IMG_SFONDO_META_DUE.localScale = new Vector3(proportionedUISupStuffScale, proportionedUISupStuffScale, IMG_SFONDO_META_DUE.localScale.z);
        MOVES_AND_TIME_BLOCK_PH.localScale = new Vector3(proportionedUISupStuffScale, proportionedUISupStuffScale, MOVES_AND_TIME_BLOCK_PH.localScale.z);
        BARRA_PUNTEGGIO_STELLE_PH.localScale = new Vector3(proportionedUISupStuffScale, proportionedUISupStuffScale, BARRA_PUNTEGGIO_STELLE_PH.localScale.z);
        PUTEGGIO_BLOCK_PH.localScale = new Vector3(proportionedUISupStuffScale, proportionedUISupStuffScale, PUTEGGIO_BLOCK_PH.localScale.z);
        GPGOAL_BLOCK_PH.localScale = new Vector3(proportionedUISupStuffScale, proportionedUISupStuffScale, GPGOAL_BLOCK_PH.localScale.z);
        CENTRO_UI_PH.localScale = new Vector3(proportionedUISupStuffScale, proportionedUISupStuffScale, CENTRO_UI_PH.localScale.z);

        proportionedUISupImgWidth = NORMAL_CASE_X_WIDTH_UISUP_IMG + ((currentDeltaRatio_ThresholdCurrent * FIXED_DELTA_WIDTH_UISUP_IMG) / WINDOW_RESCALE_DIFF_HIGHESTRATIO_THRESHOLD);
        // Both sides take the width derived from UISupSpriteSX, so they end equal.
        UISupSpriteSX.dimensions = new Vector2(proportionedUISupImgWidth, UISupSpriteSX.dimensions.y);
        UISupSpriteDX.dimensions = new Vector2(proportionedUISupImgWidth, UISupSpriteDX.dimensions.y);
    }

    private bool isCurrentRatioExceedingThreshold()
    {
        int roundDecimals = 2;
        // Compares the ratio rounded to two decimals, e.g. 0.5625 as 0.56, so differences below
        // that precision do not trigger corrections.
        return Math.Round(currentScreenRatio, roundDecimals) > LevelBoardConfig.THRESHOLD_TRIPPY_NUMES_RATIO;
    }
}
