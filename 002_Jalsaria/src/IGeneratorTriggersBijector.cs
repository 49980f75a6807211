/// <summary>
/// Maps a generator trigger id to its trigger instance.
/// </summary>
public interface IGeneratorTriggersBijector  {

    IGeneratorTrigger GetGeneratorTrigger (GeneratorTriggerID triggerID);
	
}
