/*
 * Rules for the boss paintbrush power, which recolors one box. It follows the same steps as the
 * dice rule, with colors in place of numbers. GetValidBoxesToHit returns, for each side, the
 * targeted full unfrozen boxes that share the most frequent color, if that color appears at least
 * twice. CanHitBoxWithoutBenefit checks whether any color in play is missing from the box's side.
 * HitBox writes back a color picked by the chooser and keeps the number.
 */
using System.Collections.Generic;
using System.Linq;
using ObreMex.Utils.Random;
using strange.extensions.signal.impl;

public class PaintbrushBossPowerRule : IPaintbrushBossPowerRule {
    
    [Inject] public IMatrixNumesSimulation matrixNumesSimulation { get; set; }
    [Inject] public IMatrixFreezeSimulation matrixFreezeSimulation { get; set; }
    [Inject] public IMatrixBoxesSimulation matrixBoxesSimulation { get; set; }
    [Inject] public IColorGenerator colorGenerator { get; set; }
    [Inject] public IPaintbrushPowerChooser paintbrushPowerChooser { get; set; }

    /// <summary>
    /// Smallest same-color group in one side whose boxes are returned. The check is &gt;=, so two
    /// boxes of one color already qualify.
    /// </summary>
    private const int MIN_COLOR_OCCURS_IN_ONE_SIDE = 2;
    
    /// <summary>
    /// Example: counted colors X, X, Y in one side give {X:[A,B], Y:[C]}; the max of 2 meets the
    /// threshold, so A and B are returned. If every side has all-different colors, the result is
    /// empty.
    /// </summary>
    public IDBoxes[] GetValidBoxesToHit(IDBoxes[] targetBoxeses) {
        var colorsOccursForEachSide = CountUnfreezedColorOccurencesForEachSide(targetBoxeses);
        List<IDBoxes> invalidBoxes = FilterMaxColorOccursGreatherThan(MIN_COLOR_OCCURS_IN_ONE_SIDE, colorsOccursForEachSide);

        return invalidBoxes.ToArray();
    }

    /// <summary>
    /// True when a color currently in play is absent from the box's side and is not the box's own
    /// color. Example: playing {X,Y,Z}, side holds {X,Y}, box is Y, so {Z} remains and the result
    /// is true.
    /// </summary>
    public bool CanHitBoxWithoutBenefit(IDBoxes boxId) {
        MatrixCoordinates mtcOfBoxToHit = matrixBoxesSimulation.GetMatrixCoordinatesFromIDBox(boxId);
        
        var currentColorsPlayed = colorGenerator.GetCurrentPlayingColors();
        NumeModel[] numeModelsInSideOfBoxToHit = matrixNumesSimulation.getAllNumesFromSide(mtcOfBoxToHit.Row);

        var originalPlayingSetOfColor = new HashSet<GameColors>(currentColorsPlayed);
        // Rimozione degli elementi trovati in set. 
        var playableColors = originalPlayingSetOfColor;
        // playableColors is the same set object as originalPlayingSetOfColor, so the ExceptWith
        // and Remove below alter that set too.
        var setOfColorsWithoutBonus =  GetSetOfColors(numeModelsInSideOfBoxToHit);
        var inCommon = new HashSet<GameColors>(currentColorsPlayed);
        inCommon.IntersectWith(setOfColorsWithoutBonus);
        // Rimozione dei Numeri giÃ  presenti nella fascia cosÃ¬ da aver in set solo i numeri non presenti nella riga
        playableColors.ExceptWith(inCommon);
        
        //Rimozione del numero nella box da colpire cosÃ¬ da non confronatalo in canPlay
        var colorInBox = matrixNumesSimulation.getNume(mtcOfBoxToHit).Color;
        if (playableColors.Contains(colorInBox)) {
            playableColors.Remove(colorInBox);
        }
        
        // Zero means every color in play already appears in the side or is the box's current
        // color.
        return playableColors.Count > 0;
    }

    public void HitBox(IDBoxes boxId) {
        MatrixCoordinates mtcOfBoxToHit = matrixBoxesSimulation.GetMatrixCoordinatesFromIDBox(boxId);
        NumeModel numeModelOfBoxToHit = matrixNumesSimulation.getNume(mtcOfBoxToHit);
        
        // The chooser sees every nume in the box's side plus the current color. Only the color
        // changes; the number is copied into the new model.
        GameColors colorChoosen = paintbrushPowerChooser.GetColorForSimulation(matrixNumesSimulation.getAllNumesFromSide(mtcOfBoxToHit.Row), numeModelOfBoxToHit.Color);
        
        NumeModel numeModelUpdated = new NumeModel(colorChoosen, numeModelOfBoxToHit.Number);
        
        matrixNumesSimulation.insertNume(numeModelUpdated,mtcOfBoxToHit);
    }
    
     
    private HashSet<GameColors> GetSetOfColors(NumeModel[] numeModelsInSide) {
        HashSet<GameColors> toReturn = new HashSet<GameColors>();

        foreach (var numeModel in numeModelsInSide) {
            toReturn.Add(numeModel.Color);
        }

        return toReturn;
    }
    
    /// <summary>
    /// Result is keyed by side row, then by color, listing the box IDs counted. A box counts only
    /// if it is full, not frozen and in targetBoxeses, and a side with nothing counted is not
    /// stored.
    /// </summary>
    private Dictionary<int, Dictionary<GameColors, List<IDBoxes>>> CountUnfreezedColorOccurencesForEachSide(IDBoxes[] targetBoxeses) {
        Dictionary<int, Dictionary<GameColors, List<IDBoxes>>> toReturn = new Dictionary<int, Dictionary<GameColors, List<IDBoxes>>>();
        
        int numberOfSides = matrixBoxesSimulation.getNumberOfSides();
        int matrixSideLength = matrixBoxesSimulation.getBoxesPerSide();
        
        for (int sideRow = 0; sideRow < numberOfSides; sideRow++) {
            
            Dictionary<GameColors, List<IDBoxes>> colorOccursInThisSide = new Dictionary<GameColors, List<IDBoxes>>();
            bool thereIsAtLeastOneBoxEnabled = false;

            for (int sideColumnOfNumber = 0; sideColumnOfNumber < matrixSideLength; sideColumnOfNumber++) {
                
                IDBoxes curIdBoxOfColorObserved = matrixBoxesSimulation.getIDBoxFromMatrixCoordinates(sideRow, sideColumnOfNumber);
                
                bool boxHasColor = matrixBoxesSimulation.isBoxFull(sideRow, sideColumnOfNumber);
                bool boxFreezed = matrixFreezeSimulation.isBoxFreezed(sideRow, sideColumnOfNumber);
                bool needToCount = boxHasColor && !boxFreezed && targetBoxeses.Contains(curIdBoxOfColorObserved);
                
                if (needToCount) {
                    GameColors curColorOfNumeInThisBoxInThisSideInThisObject = matrixNumesSimulation.getNume(sideRow, sideColumnOfNumber).Color;

                    if (!colorOccursInThisSide.ContainsKey(curColorOfNumeInThisBoxInThisSideInThisObject)) {
                        // Set only when a new color key is added. The first counted box in a side
                        // always adds one, so the flag is true exactly when the side has data.
                        thereIsAtLeastOneBoxEnabled = true;
                        colorOccursInThisSide.Add(curColorOfNumeInThisBoxInThisSideInThisObject, new List<IDBoxes>());
                    }

                    colorOccursInThisSide[curColorOfNumeInThisBoxInThisSideInThisObject].Add(curIdBoxOfColorObserved);
                }
            }//for of boxes in the side
            
            if (thereIsAtLeastOneBoxEnabled) {
                toReturn.Add(sideRow, colorOccursInThisSide);
            }
        }//for of all sides
        
        return toReturn;
    }

    /// <summary>
    /// Every color tied at the side's maximum is kept. Colors X, X, Y, Y give two groups of 2, and
    /// all four boxes are added.
    /// </summary>
    private List<IDBoxes> FilterMaxColorOccursGreatherThan(int greatherThan, Dictionary<int, Dictionary<GameColors, List<IDBoxes>>> colorOccursForEachSide) {
        List<IDBoxes> toReturn = new List<IDBoxes>();

        foreach (var keyValuePair in colorOccursForEachSide) {
            int maxOccursLength = GetMaxOccursLength(keyValuePair.Value);

            foreach (var pair in keyValuePair.Value) {
                bool maximumEquals = pair.Value.Count == maxOccursLength;
                bool maximumLengthIsGreatherThanMinimum = maxOccursLength >= greatherThan;

                if (maximumLengthIsGreatherThanMinimum && maximumEquals) {
                    toReturn.AddRange(pair.Value);
                }
            }
        }

        return toReturn;
    }

    /// <summary>
    /// Starts from the first group's size rather than 0. It would return 0 only for an empty
    /// dictionary, which CountUnfreezedColorOccurencesForEachSide never stores.
    /// </summary>
    private int GetMaxOccursLength(Dictionary<GameColors, List<IDBoxes>> occursInOneSide) {
        bool bMaximumDeclarated = false;
        int toReturnConcreteMaximum = 0;
        
        foreach (var pair in occursInOneSide) {
            int curOccursLength = pair.Value.Count;

            if (!bMaximumDeclarated) {
                bMaximumDeclarated = true;
                toReturnConcreteMaximum = curOccursLength;
            }
            else if (curOccursLength > toReturnConcreteMaximum) {
                toReturnConcreteMaximum = curOccursLength;
            }
            
        }

        return toReturnConcreteMaximum;
    }
}
