/*
 * Rules for the boss dice power, which rewrites the number in one box of the matrix.
 * GetValidBoxesToHit groups the targeted, filled, unfrozen boxes by side and number, then returns
 * the boxes of each side's most repeated number if it repeats at least twice.
 * CanHitBoxWithoutBenefit compares the numbers currently in play with the numbers already in the
 * hit box's side. HitBox asks the dice chooser for a replacement number and writes it back with
 * the old color. All three share the injected numes, freeze and boxes simulations.
 */
using System.Collections.Generic;
using System.Linq;
using ObreMex.Utils.Random;
using strange.extensions.signal.impl;

public class DiceBossPowerRule : IDiceBossPowerRule {

    [Inject] public IMatrixNumesSimulation matrixNumesSimulation { get; set; }
    [Inject] public IMatrixFreezeSimulation matrixFreezeSimulation { get; set; }
    [Inject] public IMatrixBoxesSimulation matrixBoxesSimulation { get; set; }
    [Inject] public INumbaGenerator numbaGenerator { get; set; }
    [Inject] public IDicePowerChooser dicePowerChooser { get; set; }
    
    /// <summary>
    /// Smallest size a same-number group in one side must reach for its boxes to be returned. It is
    /// compared with &gt;=, so a pair already qualifies.
    /// </summary>
    private const int MIN_NUMBER_OCCURS_IN_ONE_SIDE = 2;

    /// <summary>
    /// Example: a side whose counted boxes hold 3, 3 and 5 yields {3:[A,B], 5:[C]}; the max of 2 is
    /// &gt;= 2, so A and B are returned. A side holding 3, 5 and 7 has a max of 1 and adds nothing.
    /// </summary>
    public IDBoxes[] GetValidBoxesToHit(IDBoxes[] targetBoxeses) {
        var numberOccursForEachSide = CountUnfreezedNumberOccurencesForEachSide(targetBoxeses);
        List<IDBoxes> invalidBoxes = FilterMaxNumberOccursGreatherThan(MIN_NUMBER_OCCURS_IN_ONE_SIDE, numberOccursForEachSide);
   
        return invalidBoxes.ToArray();
    }

    /// <summary>
    /// True when at least one currently played number is absent from the box's side and differs
    /// from the box's own number. Example: played {1,2,4}, side holds {1,2}, box holds 2, so {4}
    /// remains and the result is true.
    /// </summary>
    public bool CanHitBoxWithoutBenefit(IDBoxes boxId) {
        MatrixCoordinates mtcOfBoxToHit = matrixBoxesSimulation.GetMatrixCoordinatesFromIDBox(boxId);
        
        int[] currentNumberPlayed = numbaGenerator.getCurrentNumbersPlayed();
        NumeModel[] numeModelsInSideOfBoxToHit = matrixNumesSimulation.getAllNumesFromSide(mtcOfBoxToHit.Row);
        
        HashSet<int> originalPlayingSetOfNumbers = new HashSet<int>(currentNumberPlayed);
        // Rimozione degli elementi trovati in set. 
        HashSet<int> playableNumbers = originalPlayingSetOfNumbers;
        // playableNumbers is the same set object as originalPlayingSetOfNumbers, so the removals
        // below change both.
        HashSet<int> setOfNumbersWithoutBonus =  GetSetOfNumbers(numeModelsInSideOfBoxToHit);
        HashSet<int> inCommon = new HashSet<int>(currentNumberPlayed);
        inCommon.IntersectWith(setOfNumbersWithoutBonus);
        // Rimozione dei Numeri giÃ  presenti nella fascia cosÃ¬ da aver in set solo i numeri non presenti nella riga
        playableNumbers.ExceptWith(inCommon);
        
        //Rimozione del numero nella box da colpire cosÃ¬ da non confronatalo in canPlay
        int numberInBox = matrixNumesSimulation.getNume(mtcOfBoxToHit).Number;
        if (playableNumbers.Contains(numberInBox)) {
            playableNumbers.Remove(numberInBox);
        }

        // An empty set means every played number is already in the side or equals the box's
        // number.
        return playableNumbers.Count > 0;
    }

    public void HitBox(IDBoxes boxId) {
        MatrixCoordinates mtcOfBoxToHit = matrixBoxesSimulation.GetMatrixCoordinatesFromIDBox(boxId);

        NumeModel numeModelOfBoxToHit = matrixNumesSimulation.getNume(mtcOfBoxToHit);
        // The chooser gets every nume in the box's side plus the current number. Its result
        // replaces only the number; the color is copied from the old model.
        int numberChoosen = dicePowerChooser.GetNumberForSimulation(matrixNumesSimulation.getAllNumesFromSide(mtcOfBoxToHit.Row), numeModelOfBoxToHit.Number);
        NumeModel numeModelUpdated = new NumeModel(numeModelOfBoxToHit.Color, numberChoosen);
        matrixNumesSimulation.insertNume(numeModelUpdated,mtcOfBoxToHit);
    }

    private HashSet<int> GetSetOfNumbers(NumeModel[] numeModelsInSide) {
        HashSet<int> toReturn = new HashSet<int>();
        
        foreach (var numeModel in numeModelsInSide) {
            toReturn.Add(numeModel.Number);
        }
        
        return toReturn;
    }
    
    /// <summary>
    /// Maps side row to number to box IDs, counting only boxes that are full, not frozen and listed
    /// in targetBoxeses. Sides with no counted box are left out, so every stored inner dictionary
    /// has at least one entry.
    /// </summary>
    private Dictionary<int, Dictionary<int, List<IDBoxes>>> CountUnfreezedNumberOccurencesForEachSide(IDBoxes[] targetBoxeses) {
        Dictionary<int, Dictionary<int, List<IDBoxes>>> toReturn = new Dictionary<int, Dictionary<int, List<IDBoxes>>>();
        
        int numberOfSides = matrixBoxesSimulation.getNumberOfSides();
        int matrixSideLength = matrixBoxesSimulation.getBoxesPerSide();
        
        for (int sideRow = 0; sideRow < numberOfSides; sideRow++) {
            
            Dictionary<int, List<IDBoxes>> numberOccursInThisSide = new Dictionary<int, List<IDBoxes>>();
            bool thereIsAtLeastOneBoxEnabled = false;

            for (int sideColumnOfNumber = 0; sideColumnOfNumber < matrixSideLength; sideColumnOfNumber++) {
                
                IDBoxes curIdBoxOfNumberObserved = matrixBoxesSimulation.getIDBoxFromMatrixCoordinates(sideRow, sideColumnOfNumber);
                
                bool boxHasNumber = matrixBoxesSimulation.isBoxFull(sideRow, sideColumnOfNumber);
                bool boxFreezed = matrixFreezeSimulation.isBoxFreezed(sideRow, sideColumnOfNumber);
                bool needToCount = boxHasNumber && !boxFreezed && targetBoxeses.Contains(curIdBoxOfNumberObserved);
                
                if (needToCount) {
                    int curNumberOfNumeInThisBoxInThisSideInThisObject = matrixNumesSimulation.getNume(sideRow, sideColumnOfNumber).Number;

                    if (!numberOccursInThisSide.ContainsKey(curNumberOfNumeInThisBoxInThisSideInThisObject)) {
                        // Setting the flag only when a new key is added is enough, because the
                        // first counted box of any side always adds a key.
                        thereIsAtLeastOneBoxEnabled = true;
                        numberOccursInThisSide.Add(curNumberOfNumeInThisBoxInThisSideInThisObject, new List<IDBoxes>());
                    }

                    numberOccursInThisSide[curNumberOfNumeInThisBoxInThisSideInThisObject].Add(curIdBoxOfNumberObserved);
                }
            }//for of boxes in the side
            
            if (thereIsAtLeastOneBoxEnabled) {
                toReturn.Add(sideRow, numberOccursInThisSide);
            }
        }//for of all sides
        
        return toReturn;
    }
    
    /// <summary>
    /// A side can contribute more than one group. With numbers 3, 3, 5, 5 both groups tie at 2, and
    /// all four boxes are added.
    /// </summary>
    private List<IDBoxes> FilterMaxNumberOccursGreatherThan(int greatherThan, Dictionary<int, Dictionary<int, List<IDBoxes>>> numberOccursForEachSide) {
        List<IDBoxes> toReturn = new List<IDBoxes>();

        foreach (var keyValuePair in numberOccursForEachSide) {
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
    /// Returns 0 for an empty dictionary, but the caller never passes one, since empty sides are
    /// not stored.
    /// </summary>
    private int GetMaxOccursLength(Dictionary<int, List<IDBoxes>> occursInOneSide) {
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
