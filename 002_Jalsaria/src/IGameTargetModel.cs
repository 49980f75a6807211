/// <summary>
/// The base target: asks whether the target is achieved and marks it as achieved.
/// </summary>
public interface IGameTargetModel {

    bool IsTargetAchieved ();
    void AchieveTarget ();
}
