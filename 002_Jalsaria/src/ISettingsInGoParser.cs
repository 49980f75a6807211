/// <summary>
/// Level settings parser that reads the level setters found in the scene.
/// </summary>
public interface ISettingsInGoParser : ILevelSettingsParser {
}
