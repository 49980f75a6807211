/// <summary>
/// Given a move origin and a booster, decrements the quantity if the tool was shopped and returns a
/// moves policy flag.
/// </summary>
public interface IMTShopPossiblyUsedModel {

    bool ifShoppedDecrementMTQuantityAndReturnMovesPolicy (MoveOrigin mtOrigin, IBoosterModel magicToolsModel);


}
