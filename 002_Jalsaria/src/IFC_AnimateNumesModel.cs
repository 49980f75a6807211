/// <summary>
/// Prepares an animation sequence and returns its total time, then starts it.
/// </summary>
public interface IFC_AnimateNumesModel  {

    float PrepareSequenceAndGetTotalTime ();
    void StartFwAnimSequence ();
    
}
