/// <summary>
/// One element of a generator list: either a nume of a colour and number, or a magic tool.
/// </summary>
public class SpawnableElement
{
	public SpawnableElement(GameColors color, int number)
	{
		Nume = new NumeModel(color, number);
		IsMagicTool = false;
	}

	public SpawnableElement(IDMagicTools magicTool)
	{
		MagicTool = magicTool;
		IsMagicTool = true;
	}

	public bool IsMagicTool { get; private set; }
	public NumeModel Nume { get; private set; }
	public IDMagicTools MagicTool { get; private set; }
}
