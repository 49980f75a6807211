/*
 * Static read-only queries that combine a box-state matrix with a freeze matrix. Most scans walk
 * side by side and box by box, keep boxes that are full (or empty) and not frozen, and return
 * their IDBoxes. Trip checks ask whether every box of one side qualifies and shares one color or
 * number. Grouping helpers split box IDs by side or by column, and the counting helpers then
 * tally, per side, how many boxes share each color or number.
 */
using System.Collections.Generic;
using System.Linq;

public static class GPMatrixUtil
{
    /// <summary>
    /// Dimensions come from matrixFreeze, and matrixBoxes is indexed with the same coordinates, so
    /// the two must share them; results follow side-major order.
    /// </summary>
    public static IDBoxes[] GetUnfreezedEmptyBoxes(IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes)
    {
        var result = new List<IDBoxes>();
        var sides = matrixFreeze.getNumberOfSides();
        var boxesPerSide = matrixFreeze.getBoxesPerSide();
        for (var side = 0; side < sides; side++)
        {
            for (var boxIndex = 0; boxIndex < boxesPerSide; boxIndex++)
            {
                if (matrixBoxes.isBoxEmpty(side, boxIndex) && !matrixFreeze.isBoxFreezed(side, boxIndex))
                {
                    result.Add(matrixBoxes.getIDBoxFromMatrixCoordinates(side, boxIndex));
                }
            }
        }
        return result.ToArray();
    }

    /// <summary>
    /// Collects the qualifying boxes of each side and adds that side's whole group only when it
    /// reaches the threshold. Example with threshold 2: a side with two full unfrozen boxes in
    /// considerTheseBoxes adds both, and a side with one adds nothing. A threshold of 0 or less
    /// admits every side.
    /// </summary>
    public static List<IDBoxes> GetUnfreezedFullBoxesIfTheirSideHasTheseUnfreezedFullBoxes
        (int theseUnfreezedFullBoxes, IDBoxes[] considerTheseBoxes,
         IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes)
    {
        var result = new List<IDBoxes>();
        var sides = matrixBoxes.getNumberOfSides();
        for (var side = 0; side < sides; side++)
        {
            var fullBoxes = GetUnfreezedFullBoxesFromSide(side, considerTheseBoxes, matrixFreeze, matrixBoxes);
            if (fullBoxes.Count >= theseUnfreezedFullBoxes)
            {
                result.AddRange(fullBoxes);
            }
        }
        return result;

    }

    /// <summary>
    /// Walks every column of the side, so results follow column order, not the order of
    /// considerTheseBoxes; Contains is a linear search of the array for each column.
    /// </summary>
    public static List<IDBoxes> GetUnfreezedFullBoxesFromSide(int side, IDBoxes[] considerTheseBoxes, IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes)
    {
        var result = new List<IDBoxes>();
        var boxesPerSide = matrixBoxes.getBoxesPerSide();
        for (var boxIndex = 0; boxIndex < boxesPerSide; boxIndex++)
        {
            var idBox = matrixBoxes.getIDBoxFromMatrixCoordinates(side, boxIndex);
            if (considerTheseBoxes.Contains(idBox) && matrixBoxes.isBoxFull(side, boxIndex) && !matrixFreeze.isBoxFreezed(side, boxIndex))
            {
                result.Add(idBox);
            }
        }
        return result;
    }

    public static IDBoxes[] GetUnfreezedFullBoxes(IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes)
    {
        var result = new List<IDBoxes>();
        var sides = matrixFreeze.getNumberOfSides();
        var boxesPerSide = matrixFreeze.getBoxesPerSide();
        for (var side = 0; side < sides; side++)
        {
            for (var boxIndex = 0; boxIndex < boxesPerSide; boxIndex++)
            {
                if (matrixBoxes.isBoxFull(side, boxIndex) && !matrixFreeze.isBoxFreezed(side, boxIndex))
                {
                    result.Add(matrixBoxes.getIDBoxFromMatrixCoordinates(side, boxIndex));
                }
            }
        }
        return result.ToArray();
    }

    /// <summary>
    /// Keeps the caller's order and any duplicates, looking up each box's coordinates rather than
    /// scanning the grid; Row is used as the side and Column as the box index.
    /// </summary>
    public static IDBoxes[] GetUnfreezedFullBoxes(IMatrixFreeze matrixFreeze, IMatrixBoxes matrixBoxes, IDBoxes[] considerTheseBoxes)
    {
        var result = new List<IDBoxes>();
        foreach (var box in considerTheseBoxes)
        {
            var matrixCoord = matrixBoxes.GetMatrixCoordinatesFromIDBox(box);
            var side = matrixCoord.Row;
            var boxIndex = matrixCoord.Column;
            if (matrixBoxes.isBoxFull(side, boxIndex) && !matrixFreeze.isBoxFreezed(side, boxIndex))
            {
                result.Add(box);
            }
        }
        return result.ToArray();
    }

    /// <summary>
    /// A trip needs every box of the side to qualify: if even one is empty or frozen, the count
    /// falls short of boxesPerSide and the answer is false without comparing colors. With three
    /// boxes per side, red, red, red gives true and red, red, blue gives false.
    /// </summary>
    public static bool ThereIsColorTrip(IMatrixNumes smlNume, IMatrixBoxes smlBoxes, IMatrixFreeze smlFreeze, int side)
    {
        var result = false;
        var boxesPerSide = smlNume.getBoxesPerSide();
        var tripsColoredNumes = new List<NumeModel>();
        for (var boxIndex = 0; boxIndex < boxesPerSide; boxIndex++)
        {
            if (smlBoxes.isBoxFull(side, boxIndex) && !smlFreeze.isBoxFreezed(side, boxIndex))
            {
                tripsColoredNumes.Add(smlNume.getNume(side, boxIndex));
            }
        }
        if (tripsColoredNumes.Count == boxesPerSide)
        {
            var tripColor = tripsColoredNumes[0].Color;
            result = tripsColoredNumes.All(n => n.Color == tripColor); //yes, is a trip
        }

        return result;
    }

    /// <summary>
    /// Same rule as ThereIsColorTrip but on Number: 4, 4, 4 is a trip, while 4, 4, 5 is not.
    /// </summary>
    public static bool ThereIsNumberTrip(IMatrixNumes smlNume, IMatrixBoxes smlBoxes, IMatrixFreeze smlFreeze, int side)
    {
        var result = false;
        var boxesPerSide = smlNume.getBoxesPerSide();
        var tripsColoredNumes = new List<NumeModel>();
        for (var boxIndex = 0; boxIndex < boxesPerSide; boxIndex++)
        {
            if (smlBoxes.isBoxFull(side, boxIndex) && !smlFreeze.isBoxFreezed(side, boxIndex))
            {
                tripsColoredNumes.Add(smlNume.getNume(side, boxIndex));
            }
        }
        if (tripsColoredNumes.Count == boxesPerSide)
        {
            var tripNumber = tripsColoredNumes[0].Number;
            result = tripsColoredNumes.All(n => n.Number == tripNumber); //yes, is a trip
        }

        return result;
    }

    /// <summary>
    /// Each column's list keeps the input order of its boxes.
    /// </summary>
    public static Dictionary<int, IList<IDBoxes>> GroupBoxesByXcol(IDBoxes[] idBoxes,  IMatrixBase matrix)
    {
        var result = new Dictionary<int, IList<IDBoxes>>();
        foreach (var idBox in idBoxes)
        {
            var xcol = matrix.getMatrixColumnFromIDBox(idBox);

            if (!result.ContainsKey(xcol))
            {
                result.Add(xcol, new List<IDBoxes>());
            }
            result[xcol].Add(idBox);
        }
        return result;
    }

    /// <summary>
    /// Keys are matrix rows, i.e. sides; the result is the shape CountColorOccurrencesInSide and
    /// CountNumberOccurrencesInSide take.
    /// </summary>
    public static Dictionary<int, List<IDBoxes>> GroupBoxesBySide(IDBoxes[] idBoxes,  IMatrixBase matrix)
    {
        var result = new Dictionary<int, List<IDBoxes>>();
        foreach(var idBox in idBoxes)
        {
            var side = matrix.getMatrixRowFromIDBox(idBox);
            if (!result.ContainsKey(side))
            {
                result.Add(side, new List<IDBoxes>());
            }
            result[side].Add(idBox);
        }
        return result;
    }

    /// <summary>
    /// Compares each box's color with the first box's and stops at the first mismatch; an empty or
    /// single-box list gives true.
    /// </summary>
    public static bool BoxesContainSameColorNumes(IMatrixNumes matrixNumes, IList<IDBoxes> idBoxeses )
    {
        var result = true;
        var referenceColor = default(GameColors);
        var done = false;
        // The flag, not the value, marks the reference as set, so a first box holding the default
        // GameColors value still becomes the reference.
        var referenceColorDefined = false;
        for (var indexBox = 0; indexBox < idBoxeses.Count && !done; indexBox++)
        {
            var idBox = idBoxeses[indexBox];
            var boxMatrixCoords = matrixNumes.GetMatrixCoordinatesFromIDBox(idBox);
            var currentColor = matrixNumes.getNume(boxMatrixCoords).Color;
            if (!referenceColorDefined)
            {
                referenceColor = currentColor;
                referenceColorDefined = true;
            }
            else
            {
                if (currentColor != referenceColor)
                {
                    result = false;
                    done = true;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Same scheme as BoxesContainSameColorNumes on Number; the separate flag lets a first number
    /// of 0 act as the reference.
    /// </summary>
    public static bool BoxesContainSameNumberNumes(IMatrixNumes matrixNumes, IList<IDBoxes> idBoxeses)
    {
        var result = true;
        var referenceNumber = 0;
        var done = false;
        var referenceNumberDefined = false;
        for (var indexBox = 0; indexBox < idBoxeses.Count && !done; indexBox++)
        {
            var idBox = idBoxeses[indexBox];
            var boxMatrixCoords = matrixNumes.GetMatrixCoordinatesFromIDBox(idBox);
            var currentNumber = matrixNumes.getNume(boxMatrixCoords).Number;
            if (!referenceNumberDefined)
            {
                referenceNumber = currentNumber;
                referenceNumberDefined = true;
            }
            else
            {
                if (currentNumber != referenceNumber)
                {
                    result = false;
                    done = true;
                }
            }
        }
        return result;
    }


    /// <summary>
    /// For every side key, builds a list of the distinct colors in the order first met, each with
    /// its count and its boxes. Example: a side holding red, blue, red gives (red, 2, [first,
    /// third]) then (blue, 1, [second]).
    /// </summary>
    public static Dictionary<int, List<SideColorOccurrences>> CountColorOccurrencesInSide(IMatrixNumes matrixNumes, Dictionary<int, List<IDBoxes>> boxesToCheckGroupedBySide)
    {
        var result = new Dictionary<int, List<SideColorOccurrences>>();
        foreach (var boxesOfSide in boxesToCheckGroupedBySide.Keys)
        {
            result.Add(boxesOfSide, new List<SideColorOccurrences>());
            foreach (var idBox in boxesToCheckGroupedBySide[boxesOfSide])
            {
                var matrixCoords = matrixNumes.GetMatrixCoordinatesFromIDBox(idBox);
                var color = matrixNumes.getNume(matrixCoords).Color;
                var colorOccurrenceIndex = SearchColorOccurrencePos(result[boxesOfSide], color);
                // A found entry is updated in place; otherwise a new entry starts at 1 with a
                // one-box list.
                if (colorOccurrenceIndex >= 0)
                {
                    result[boxesOfSide][colorOccurrenceIndex].Occurrences++;
                    result[boxesOfSide][colorOccurrenceIndex].BoxesWithSameColor.Add(idBox);
                }
                else
                {
                    var idBoxesList = new List<IDBoxes>();
                    idBoxesList.Add(idBox);
                    result[boxesOfSide].Add(new SideColorOccurrences(color, 1, idBoxesList));
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the index of the first entry with the searched color, or -1 if none; the loop ends
    /// once a match is found.
    /// </summary>
    private static int SearchColorOccurrencePos(List<SideColorOccurrences> colorOccurrenceses, GameColors searchedColor)
    {
        var result = -1;
        for (var indexOccurrence = 0; indexOccurrence < colorOccurrenceses.Count && result < 0; indexOccurrence++)
        {
            if (colorOccurrenceses[indexOccurrence].Color == searchedColor)
            {
                result = indexOccurrence;
            }
        }
        return result;
    }

    /// <summary>
    /// Same tally as CountColorOccurrencesInSide but keyed on Number; the index variable reuses the
    /// color name but holds a number entry's position.
    /// </summary>
    public static Dictionary<int, List<SideNumberOccurrences>> CountNumberOccurrencesInSide(IMatrixNumes matrixNumes, Dictionary<int, List<IDBoxes>> boxesToCheckGroupedBySide)
    {
        var result = new Dictionary<int, List<SideNumberOccurrences>>();
        foreach (var boxesOfSide in boxesToCheckGroupedBySide.Keys)
        {
            result.Add(boxesOfSide,new List<SideNumberOccurrences>());
            foreach (var idBox in boxesToCheckGroupedBySide[boxesOfSide])
            {
                var matrixCoords = matrixNumes.GetMatrixCoordinatesFromIDBox(idBox);
                var number = matrixNumes.getNume(matrixCoords).Number;
                var colorOccurrenceIndex = SearchNumberOccurrencePos(result[boxesOfSide], number);
                if (colorOccurrenceIndex >= 0)
                {
                    result[boxesOfSide][colorOccurrenceIndex].Occurrences++;
                    result[boxesOfSide][colorOccurrenceIndex].BoxesWithSameNumber.Add(idBox);
                }
                else
                {
                    var idBoxesList = new List<IDBoxes>();
                    idBoxesList.Add(idBox);
                    result[boxesOfSide].Add(new SideNumberOccurrences(number, 1, idBoxesList));
                }
            }
        }
        
        return result;
    }

    /// <summary>
    /// The result is reassigned for each box, but both loops end as soon as it turns true, so this
    /// reports whether any full unfrozen box exists.
    /// </summary>
    public static bool ThereIsAnotfreezedNumeOnBoard(IMatrixBoxes matrixBoxes, IMatrixFreeze matrixFreeze)
    {
        var result = false;
        var sides = matrixBoxes.getNumberOfSides();
        var boxesPerSide = matrixBoxes.getBoxesPerSide();
        for (var side = 0; side < sides && !result; side++)
        {
            for (var box = 0; box < boxesPerSide && !result; box++)
            {
                result = matrixBoxes.isBoxFull(side, box) && !matrixFreeze.isBoxFreezed(side, box);
            }
        }
        return result;
    }

    /// <summary>
    /// Counts full unfrozen boxes and stops at the second; a board with none or one gives false.
    /// </summary>
    public static bool ThereAreAtLeastTwoNotFreezedNumeOnBoard(IMatrixBoxes matrixBoxes, IMatrixFreeze matrixFreeze)
    {
        var result = false;
        var hasToBeGreaterOrEqualThisValue = 2;
        var sides = matrixBoxes.getNumberOfSides();
        var boxesPerSide = matrixBoxes.getBoxesPerSide();
        var notFreezedNumInGame = 0;
        for (var side = 0; side < sides && !result; side++)
        {
            for (var box = 0; box < boxesPerSide && !result; box++)
            {
                if (matrixBoxes.isBoxFull(side, box) && !matrixFreeze.isBoxFreezed(side, box))
                {
                    notFreezedNumInGame++;
                    result = notFreezedNumInGame >= hasToBeGreaterOrEqualThisValue;
                }
            }
        }
        return result;
    }

    /// <summary>
    /// Same early-exit scan as ThereIsAnotfreezedNumeOnBoard, looking for an empty unfrozen box.
    /// </summary>
    public static bool ThereIsAnotFreezedEmptyBox(IMatrixBoxes matrixBoxes, IMatrixFreeze matrixFreeze)
    {
        var result = false;
        var sides = matrixBoxes.getNumberOfSides();
        var boxesPerSide = matrixBoxes.getBoxesPerSide();
        for (var side = 0; side < sides && !result; side++)
        {
            for (var box = 0; box < boxesPerSide && !result; box++)
            {
                result = matrixBoxes.isBoxEmpty(side, box) && !matrixFreeze.isBoxFreezed(side, box);
            }
        }
        return result;
    }

    /// <summary>
    /// Zero or one nume gives false; each entry is compared with the first, so 3, 3, 5 turns true
    /// at the third.
    /// </summary>
    public static bool ThereAreDifferentNumbers(NumeModel[] numes)
    {
        var result = false;
        if (numes.Length > 1)
        {
            var firstNumber = numes[0].Number;
            for (var i = 0; i < numes.Length && !result; i++)
            {
                result |= firstNumber != numes[i].Number;
            }
        }
        return result;
    }

    /// <summary>
    /// Same check as ThereAreDifferentNumbers on Color.
    /// </summary>
    public static bool ThereAreDifferentColors(NumeModel[] numes)
    {
        var result = false;
        if (numes.Length > 1)
        {
            var firstColor = numes[0].Color;
            for (var i = 0; i < numes.Length && !result; i++)
            {
                result |= firstColor != numes[i].Color;
            }
        }
        return result;
    }

    /// <summary>
    /// Returns the index of the first entry with the searched number, or -1; the loop stops once
    /// found.
    /// </summary>
    private static int SearchNumberOccurrencePos(List<SideNumberOccurrences> numberOccurrenceses, int searchedNumber)
    {
        var result = -1;
        for (var indexOccurrence = 0; indexOccurrence < numberOccurrenceses.Count && result < 0; indexOccurrence++)
        {
            if (numberOccurrenceses[indexOccurrence].Number == searchedNumber)
            {
                result = indexOccurrence;
            }
        }
        return result;
    }
}
