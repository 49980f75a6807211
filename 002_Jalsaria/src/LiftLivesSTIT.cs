/// <summary>
/// Lifetime item. Purchase dispatches `LiftLivesPurchasedDDDSignal` and then withdraws 99 from the
/// injected diamonds model; gift only dispatches. It changes no model directly, because the effect
/// comes from the signal's listeners. Unlike `BaseBoosterSTIT`, it logs no tracking event.
/// </summary>
public class LiftLivesSTIT : IPurchasable, IGiftable, ILifeTimeSTIT, ILiftLivesSTIT
{
    private int price = 99;
    private IDStit idStit = IDStit.LIFT_LIVES;

    public IDStit GetID() {
        return idStit;
    }

    public void Purchase() {        
        liftLivesPurchasedDddDddSignal.Dispatch(); // <<----------- cuore dell'azione
        stitCurrency.Withdraw(price);
    }

	public void Gift() {
        liftLivesPurchasedDddDddSignal.Dispatch();
	}


    public IVirtualCurrency GetCurrencyModel() {
        return stitCurrency;
    }

    public int GetPrice() {
        return price;
    }

    private void track() {
    }

    [Inject]
    public LiftLivesPurchasedDDDSignal liftLivesPurchasedDddDddSignal { get; set; }
    

    [Inject]
    public IDiamondsModel stitCurrency { get; set; }
}
