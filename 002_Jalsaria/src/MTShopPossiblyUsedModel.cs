/// <summary>
/// A tool taken from the shop bar is paid with its bought quantity instead of a move; a tool that
/// came from the board costs the move as usual.
/// </summary>
public class MTShopPossiblyUsedModel : IMTShopPossiblyUsedModel {

	public bool ifShoppedDecrementMTQuantityAndReturnMovesPolicy (MoveOrigin mtOrigin, IBoosterModel magicToolsModel) {
		if (mtOrigin == MoveOrigin.shopped) {
			magicToolsModel.DecreaseBoosterQuantity ();
			return false;
		}
		return true;
	}
}
