/// <summary>
/// A generator trigger identified by an id, with Initialize and a boolean Check.
/// </summary>
public interface  IGeneratorTrigger {

    void Initialize();
    bool Check ();
    GeneratorTriggerID GetTriggerID();
}
