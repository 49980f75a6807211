/*
 * Maps a GeneratorTriggerID to its injected trigger object; only NumesOnBoard has a case.
 */
using System;

public class GeneratorTriggersBijector : IGeneratorTriggersBijector
{
	[Inject]
	public INumesOnBoardTrigger numesOnBoardTrigger { get; set; }

	public IGeneratorTrigger GetGeneratorTrigger(GeneratorTriggerID triggerID)
	{
		switch (triggerID)
		{
			case GeneratorTriggerID.NumesOnBoard:
				return this.numesOnBoardTrigger;

			default:
				// Any other id throws, so each new id needs its own case here.
				throw new Exception("NO GOOD GeneratorTriggerID: " + triggerID);
		}
	}
}
