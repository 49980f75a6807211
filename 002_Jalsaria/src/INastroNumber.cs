/// <summary>
/// Contract for an integer sequence with a movable pivot index: reading and replacing the sequence,
/// optionally with a starting pivot, stepping or placing the pivot, lookups by value and position,
/// and raising the sequence's maximum.
/// </summary>
public interface INastroNumber
{
    int[] getSequence();

    void setSequence(int[] sequence);

    void setSequence(int[] sequence, int pivot);

    int getNumberReferencedByThePivot();

    int getPivot();

    void setPivot(int pivot);

    int getMinNumberInSequence();

    int getMaxNumberInSequence();

    void resetPivot();

    void avanzaPivot();

    void tornaIndietroPivot();

    void SetPivotInLastPosition();

    void SetPivotInFirstPosition();

    bool isNumberInSequence(int number);

    int getIndexOfThisNumber(int number);

    void incrementaMaxNumberInNastro(int incremento);

    string getPrintedSequence();

    bool isPivotAllInizio();

    bool isPivotAllaFine();
}
