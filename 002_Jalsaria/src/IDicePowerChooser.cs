/// <summary>
/// Picks a number for a dice power: for a simulation, for a side, or for a gate nume.
/// </summary>
public interface IDicePowerChooser {

    int GetNumberForSimulation(NumeModel[] numesInSide, int numberToHit);
    int GetNumber (int numberToHit, int sideNumber);
    int GetNumberForGate (NumeModel numeToBeChanged);
}
