/// <summary>
/// A level script that configures a level through the ILevelSettings it is given.
/// </summary>
public interface ILevelSettingsScript {

    void SetUp (ILevelSettings levelSettings);

}
