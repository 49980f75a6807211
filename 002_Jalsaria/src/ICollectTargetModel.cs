/// <summary>
/// A collection target fed with color quantities and asked whether a color is part of the
/// collection.
/// </summary>
public interface ICollectTargetModel : IGameTargetModel {

    void SetCollectParameters(ICollectTargetParameters collectParameters);

    void Collect (GameColors colorToCollect, int quantity);
    bool IsInCollection (GameColors color);
}
