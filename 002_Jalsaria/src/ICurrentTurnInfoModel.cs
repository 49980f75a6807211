/// <summary>
/// Holds whose turn it is, player or boss, and whether the player may move.
/// </summary>
public interface ICurrentTurnInfoModel {
    IDTurner CurrentPlayer { get; set; }

    void SetPlayerCanMove (bool canMove);
    bool CanPlayerMove ();
}
