/*
 * Declares the signals raised when a box is filled, emptied, frozen or unfrozen. It also declares
 * two records that tally, for one side, how often a color or a number appears and which boxes hold
 * it.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public class BoxFilledDDDSignal : Signal<IDBoxes>
{
}
/// <summary>
/// The int travels with the box ID as a move count; MatrixFreeze sends either the moves given or
/// the stored count minus one.
/// </summary>
public class BoxFreezedDCDSignal : Signal<IDBoxes, int>
{
}
public class BoxUnFilledDDDSignal : Signal<IDBoxes>
{
}
public class BoxUnFreezedDDDSignal : Signal<IDBoxes>
{
}
/// <summary>
/// Occurrences is kept equal to the length of BoxesWithSameColor by CountColorOccurrencesInSide.
/// </summary>
public class SideColorOccurrences
{
    public SideColorOccurrences(GameColors color, int occurrences, List<IDBoxes> boxesWithSameColor)
    {
        Color = color;
        Occurrences = occurrences;
        BoxesWithSameColor = boxesWithSameColor;
    }

    public GameColors Color { get; set; }
    public List<IDBoxes> BoxesWithSameColor { get; set; }
    public int Occurrences { get; set; }
}

public class SideNumberOccurrences
{
    public SideNumberOccurrences(int number, int occurrences, List<IDBoxes> boxesWithSameNumber)
    {
        Number = number;
        Occurrences = occurrences;
        BoxesWithSameNumber = boxesWithSameNumber;
    }

    public int Number { get; set; }
    public List<IDBoxes> BoxesWithSameNumber { get; set; }
    public int Occurrences { get; set; }
}
