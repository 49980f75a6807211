/// <summary>
/// Final animation of the numes left on the board.
/// </summary>
public interface IFC_AnimateNumesOnBoardModel : IFC_AnimateNumesModel {
}
