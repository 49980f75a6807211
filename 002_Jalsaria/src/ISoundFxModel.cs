/// <summary>
/// Sound effects on/off model.
/// </summary>
public interface ISoundFxModel : ISoundsModel {
}
