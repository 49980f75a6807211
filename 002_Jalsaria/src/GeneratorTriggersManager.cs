using System.Collections.Generic;

/// <summary>
/// Holds one trigger per id (adding a trigger again replaces it). Check passes only when every
/// trigger passes, so with no trigger it always passes.
/// </summary>
public class GeneratorTriggersManager : IGeneratorTriggersManager
{
	private Dictionary<GeneratorTriggerID, IGeneratorTrigger> triggers = new Dictionary<GeneratorTriggerID, IGeneratorTrigger>();

	public void AddTrigger(IGeneratorTrigger trigger)
	{
		this.triggers[trigger.GetTriggerID()] = trigger;
	}

	public bool Check()
	{
		foreach (IGeneratorTrigger trigger in this.triggers.Values)
		{
			if (!trigger.Check())
			{
				return false;
			}
		}
		return true;
	}
}
