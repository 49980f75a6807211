public interface INastro {
	int[] getSequence();
	void setSequence(int[] sequence);
	void setSequence(int[] sequence, int pivot);
	int getNumberReferencedByThePivot();
	int getMinNumberInSequence();
	int getMaxNumberInSequence();
	int getPivot();
	void setPivot(int pivot);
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
