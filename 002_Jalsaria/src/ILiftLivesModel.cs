/// <summary>
/// A serializable lift of the max lives, with the current and lifted maxima and a bought flag.
/// </summary>
public interface ILiftLivesModel : ITrippySerializable {

    int GetCurrentMaxLives ();
    int GetLiftMaxLives ();
    void LiftLives ();
    bool HasBeenBought ();

}
