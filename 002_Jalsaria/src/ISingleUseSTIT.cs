/// <summary>
/// A shop item that is used up: every purchase gives its goods again.
/// </summary>
public interface ISingleUseSTIT : ISTIT {
}
