using System.Collections.Generic;
using strange.extensions.command.impl;

/// <summary>
/// Initializes each trigger active in the level and hands it to the triggers manager.
/// </summary>
public class SetGeneratorTriggersCommand : Command
{
	[Inject]
	public IList<GeneratorTriggerID> activeTriggers { get; set; }

	[Inject]
	public IGeneratorTriggersBijector generatorTriggersBijector { get; set; }

	[Inject]
	public IGeneratorTriggersManager generatorTriggersManager { get; set; }

	public override void Execute()
	{
		foreach (GeneratorTriggerID triggerID in this.activeTriggers)
		{
			IGeneratorTrigger trigger = this.generatorTriggersBijector.GetGeneratorTrigger(triggerID);
			trigger.Initialize();
			this.generatorTriggersManager.AddTrigger(trigger);
		}
	}
}
