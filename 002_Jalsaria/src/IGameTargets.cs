/// <summary>
/// Joins the target setters and target getters into one type.
/// </summary>
public interface IGameTargets : IGameTargetsSetters, IGameTargetsGetters {
}
