/// <summary>
/// Picks the colour a paintbrush gives for a side, a simulated side or the gate nume.
/// </summary>
public interface IPaintbrushPowerChooser {
	GameColors GetColorForSimulation(NumeModel[] numesInSide, GameColors colorToHit);
	GameColors GetColor(GameColors colorToHit, int sideNumber);
	GameColors GetColorForGate(NumeModel numeToBeChanged);
}
