/// <summary>
/// A freeze copy that boss power rules try moves on without touching the real board.
/// </summary>
public interface IMatrixFreezeSimulation : IMatrixFreeze {
	void InitFromModelClone(FreezeStateModel[,] matrixFreezeClone);
}
