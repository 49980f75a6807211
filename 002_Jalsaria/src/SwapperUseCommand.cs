/*
 * Handles a swapper landing on a box. If the board has two unfrozen numes and the target box is
 * full and unfrozen, it turns swap mode on and records this mediator as gameState's current swap
 * mediator. It then starts the visual and plays a sound, and it decides whether this use costs a
 * move. Otherwise the tool goes back to its parent.
 */
using UnityEngine;
using strange.extensions.command.impl;

public class SwapperUseCommand : Command
{
	private IDBoxes idBox;
	private int xRow;
	private int xCol;

	[Inject]
	public IBoxableChecker boxableChecker { get; set; }
	[Inject]
	public MovingMT_TO movingMtTo { get; set; }
	[Inject]
	public SwapperMediator swapNumesMediator { get; set; }
	[Inject]
	public IMatrixBoxes matrixBoxes { get; set; }
	[Inject]
	public IMatrixNumes matrixNumes { get; set; }
	[Inject]
	public ISwapperModel swapperModel { get; set; }
	[Inject]
	public IGameState gameState { get; set; }
	[Inject]
	public SwapModeOnSignal swapModeOnSignal { get; set; }
	[Inject]
	public SwapModeOnDDDSignal swapModeOnDDDSignal { get; set; }
	[Inject]
	public IMTShopPossiblyUsedModel mtShopPossiblyUsedModel { get; set; }
	[Inject]
	public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }
    [Inject]
    public ISwapperUsageRule swapperUsageRule { get; set; }
	
	[PostConstruct]
	public void Postor()
	{
		// The target is resolved from the arrival GameObject's name once injection is done, before
		// Execute runs.
		this.idBox = GONamesBijector.getIDBoxFromBoxGOName(movingMtTo.ArrivingGO.name);
		this.xRow = matrixBoxes.getMatrixRowFromIDBox(idBox);
		this.xCol = matrixBoxes.getMatrixColumnFromIDBox(idBox); 
	}

	public override void Execute()
	{
        // Both checks must pass: a global board rule and a check that this specific box is full
        // and unfrozen.
        if(swapperUsageRule.IsUsable() && boxableChecker.isMagicToolUsable(idBox))
		{	//	Numes Swap Mode ON/OFF
			swapModeOnDDDSignal.Dispatch();
			// Row and column are turned back into an id for the swap-mode signal.
			swapModeOnSignal.Dispatch(matrixBoxes.getIDBoxFromMatrixCoordinates(xRow,xCol));
			
			// Storing the mediator lets later swap steps reach this tool.
			gameState.CurrentSwapMediator = swapNumesMediator;
			swapNumesMediator.useThePowerVisually();

			PlaySoundFxDddSignal.Dispatch("SwapperUse");

			// The shop model gets the move origin and swapper model and returns the policy that
			// gameState then uses to decide move decrements.
			bool movesPolicy = mtShopPossiblyUsedModel.ifShoppedDecrementMTQuantityAndReturnMovesPolicy(movingMtTo.MoveOrigin, swapperModel);
			this.gameState.setMoveDecrementPolicy(movesPolicy);
			this.gameState.setMoveOrigin(movingMtTo.MoveOrigin);
		}
        else
        {
            swapNumesMediator.backToParent();
        }
	}
}
