/*
 * Command that makes each of eleven injected booster models dispatch its current quantity, then
 * fires BoostersQuantityInitializedDDDSignal to announce that this round of dispatches is done.
 */
using strange.extensions.command.impl;

public class DispatchBoostersQuantityCommand : Command
{
    [Inject]
    public IPaintbrushModel PaintbrushModel {set; get;}
    [Inject]
    public IDiceModel DiceModel {set; get;}
    [Inject]
    public ISuperPaintbrushModel superPaintbrushModel {set; get;}
    [Inject]
    public ISuperDiceModel SuperDiceModel {set; get;}
    [Inject]
    public IBalloonModel BalloonModel {set; get;}
    [Inject]
    public IHotAirBalloonModel HotAirBalloonModel {set; get;}
    [Inject]
    public IBoomerangModel BoomerangModel {set; get;}
    [Inject]
    public IClawModel clawModel {set; get;}
    [Inject]
    public ISwapperModel swapperModel {set; get;}
    [Inject]
    public ICestinoUsageBoosterModel cestinoUsageBoosterModel { set; get; }
    [Inject]
    public IGuantoUsageBoosterModel guantoUsageBoosterModel { set; get; }
    
    [Inject]
    public BoostersQuantityInitializedDDDSignal boostersQuantityInitializedDDDSignal {set; get;}
    

    public override void Execute()
    {
        // The models are called one after another in a fixed order, and the notification below
        // comes only after all eleven calls have returned.
        PaintbrushModel.DispatchCurrentQuantity();
        DiceModel.DispatchCurrentQuantity();
        superPaintbrushModel.DispatchCurrentQuantity();
        SuperDiceModel.DispatchCurrentQuantity();
        BalloonModel.DispatchCurrentQuantity();
        HotAirBalloonModel.DispatchCurrentQuantity();
        BoomerangModel.DispatchCurrentQuantity();
        clawModel.DispatchCurrentQuantity();
        swapperModel.DispatchCurrentQuantity();
        cestinoUsageBoosterModel.DispatchCurrentQuantity();
        guantoUsageBoosterModel.DispatchCurrentQuantity();
        // Fired last, so its listeners run only once every model above has been asked to dispatch
        // its quantity.
        boostersQuantityInitializedDDDSignal.Dispatch();
    }
}
