/// <summary>
/// This records where a move began. Reordering the members changes their numeric values wherever
/// those values are stored or serialized.
/// </summary>
public enum MoveOrigin
{
    FromGate,
    FromGuanto,
    FromShop,
    FromCharacter
}
