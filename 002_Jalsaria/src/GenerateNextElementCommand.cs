using strange.extensions.command.impl;

/// <summary>
/// Puts the next element in the gate through the generator chosen by the level settings.
/// </summary>
public class GenerateNextElementCommand : Command
{
	[Inject]
	public IGPElementsGeneratorSettingsManager gpElementsGeneratorSettingsManager { get; set; }

	public override void Execute()
	{
		gpElementsGeneratorSettingsManager.GetGpElementsGenerator().GenerateNextElement();
	}
}
