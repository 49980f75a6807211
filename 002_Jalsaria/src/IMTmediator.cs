/// <summary>
/// Receives either a notice that a power cannot be used or a power to use, with its params.
/// </summary>
public interface IMTmediator {

	void powerCannotBeUsed ();
	void useThePower (IMTPowerParam powerParam);

}
