/// <summary>
/// Holds the current turner id and exposes a getter and a setter for it.
/// </summary>
public interface ITurnerChooser {
	IDTurner getTurner();
	void setTurner(IDTurner idTurner);
}
