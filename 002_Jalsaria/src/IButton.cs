/// <summary>
/// A button: onTap runs when it is tapped.
/// </summary>
public interface IButton {

	void onTap();
}
