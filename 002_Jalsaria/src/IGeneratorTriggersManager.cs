/// <summary>
/// Holds the generator triggers added to it and exposes a single boolean Check.
/// </summary>
public interface IGeneratorTriggersManager  {

    void AddTrigger (IGeneratorTrigger trigger);
    bool Check ();
    
}
