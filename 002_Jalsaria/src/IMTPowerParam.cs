/// <summary>
/// Empty marker type for magic tool power parameters, with no members.
/// </summary>
public interface IMTPowerParam {
}
