/*
 * Shows an exact-number sub-goal as a row of tk2d number sprites. SetUp fetches the
 * NumberGOsCreator instance and keeps the parameter for the mediator's comparison. When a color is
 * given, it swaps each sprite's body for the colored variant, then puts the number on every
 * sprite.
 */
using UnityEngine;

public class TripExactlyThisNumberView : TargetInGpView {
    /// <summary>
    /// Index of the child transform under each sprite that receives the digit objects.
    /// </summary>
    private const int NumberPhFicoOrder = 0;

    public tk2dSprite[] numesSprites;

    public INumberTripTargetParam TargetParam;

    private NumberGOsCreator numberGOsCreator;

    public TripExactlyThisNumberView() {

    }

    public void Init() {
    }

    public void SetUp(INumberTripTargetParam targetParam) {
        // Must be fetched before PutNumbers, which uses this field.
        numberGOsCreator = NumberGOsCreator.getIstance();
        TargetParam = targetParam;
        if (targetParam.GetColorToTrip() != GameColors.NO_COLOR) {
            PaintNume(targetParam.GetColorToTrip());
        }
        PutNumbers(targetParam.GetNumberToTrip());
    }

    private void PaintNume(GameColors color) {
        for (int i = 0; i < numesSprites.Length; i++) {
            SetNumeBody(numesSprites[i], color);
        }
    }

    private void PutNumbers(int number) {
        for (int i = 0; i < numesSprites.Length; i++) {
            Transform spriteTransf = numesSprites[i].transform.GetChild(NumberPhFicoOrder);
            // The digits get the sprite's sorting order plus one, so they draw above the body.
            numberGOsCreator.CreateAndPutNumber(number, spriteTransf, "UI", numesSprites[i].SortingOrder + 1,NumberGOsCreator.DigitColor.WHITE);
        }
    }

    private void SetNumeBody(tk2dSprite numeBody, GameColors color) {
        // Only these six colors change the sprite; any other value leaves the current body in
        // place.
        switch (color) {
            case GameColors.BLUE:
                numeBody.SetSprite((int)SpritesIndexes.NumeDimaBlue);
                break;

            case GameColors.GREEN:
                numeBody.SetSprite((int)SpritesIndexes.NumeDimaGreen);
                break;

            case GameColors.ORANGE:
                numeBody.SetSprite((int)SpritesIndexes.NumeDimaPink);
                break;

            case GameColors.RED:
                numeBody.SetSprite((int)SpritesIndexes.NumeDimaRed);
                break;

            case GameColors.VIOLET:
                numeBody.SetSprite((int)SpritesIndexes.NumeDimaViola);
                break;

            case GameColors.YELLOW:
                numeBody.SetSprite((int)SpritesIndexes.NumeDimaYellow);
                break;
        }
    }
}
