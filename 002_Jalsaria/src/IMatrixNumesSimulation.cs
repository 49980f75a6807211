/// <summary>
/// A numes copy that boss power rules try moves on without touching the real board.
/// </summary>
public interface IMatrixNumesSimulation : IMatrixNumes {
	void InitFromModelClone(NumeModel[,] matrixNumesClone);
}
