/// <summary>
/// A gameplay element generator with an Initialize step and GenerateNextElement.
/// </summary>
public interface IGPElementsGenerator  {

    void Initialize ();
    void GenerateNextElement ();
}
