/*
 * Reports the board as full when no slot is both empty and unfrozen. It scans every side and box
 * index, using sizes cached once after injection.
 */
using strange.extensions.context.api;

public class BoardFullGameEventChecker : IBoardFullGameEventChecker
{
    private int sides;
    private int boxesPerSide;

    [Inject] public IMatrixBoxes matrixBoxes { get; set; }

    [Inject] public IMatrixFreeze matrixFreeze { get; set; }

    [PostConstruct]
    public void Postor()
    {
        // di modo che non ci debba stare il get, essendo presumibilmente lenta
        this.sides = matrixBoxes.getNumberOfSides();
        this.boxesPerSide = matrixBoxes.getBoxesPerSide();
    }

    //Questo GameEventChecker controlla la matrice
    public bool check()
    {
        bool boardPositionsFilled = false;

        for (int s = 0; s < this.sides; s++)
        {
            for (int b = 0; b < this.boxesPerSide; b++)
            {
                // A frozen empty box does not count as free, so a board whose only gaps are frozen
                // still reads as full.
                if (matrixBoxes.isBoxEmpty(s, b) && !matrixFreeze.isBoxFreezed(s, b))
                {
                    boardPositionsFilled = true;
                }
            }
        }
        return !boardPositionsFilled;
    }

}
