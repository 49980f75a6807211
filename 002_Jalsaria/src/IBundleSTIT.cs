/// <summary>
/// A shop item that gives several goods together.
/// </summary>
public interface IBundleSTIT : ISTIT {
}
