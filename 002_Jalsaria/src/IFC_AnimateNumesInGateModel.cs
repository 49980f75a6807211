/// <summary>
/// Final animation of the element left in the gate.
/// </summary>
public interface IFC_AnimateNumesInGateModel : IFC_AnimateNumesModel {
}
