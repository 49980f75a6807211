/// <summary>
/// Holds the current turn's player and a flag saying whether that player may move; the flag is
/// false until SetPlayerCanMove is called.
/// </summary>
public class CurrentTurnInfoModel : ICurrentTurnInfoModel {

    private bool playerCanMove;

    public CurrentTurnInfoModel()
    {
    }

    public IDTurner CurrentPlayer { get; set; }

    public void SetPlayerCanMove(bool canMove)
    {
        this.playerCanMove = canMove;
    }

    public bool CanPlayerMove()
    {
        return this.playerCanMove;
    }
}
