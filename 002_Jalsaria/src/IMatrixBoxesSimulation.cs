/// <summary>
/// A board copy that boss power rules try moves on without touching the real board.
/// </summary>
public interface IMatrixBoxesSimulation : IMatrixBoxes {
	void InitFromModelClone(BoxModel[,] boxModelClone);
}
