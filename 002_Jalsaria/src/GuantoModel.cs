/// <summary>
/// Holds one full-or-empty flag that starts empty; guantoCanBeUsed is true exactly when
/// isGuantoFull is false.
/// </summary>
public class GuantoModel : IGuantoModel
{

	bool isFull;

	#region IGuantoModel implementation

	public GuantoModel ()
	{
		isFull = false;
	}
		


	public bool guantoCanBeUsed ()
	{
		return !isFull;
	}

	public void makeItFull()
	{
		isFull = true;
	}

	public void makeItEmpty()
	{
		isFull = false;
	}

	public bool isGuantoFull ()
	{
		return isFull;
	}

	#endregion

}
