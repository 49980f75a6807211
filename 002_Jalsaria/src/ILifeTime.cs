/// <summary>
/// A serializable purchase flag with activation and a debug deactivation.
/// </summary>
public interface ILifeTime : ITrippySerializable {

    bool IsPurchased ();
    void Activate();
    void DebugDeactivate();

}
