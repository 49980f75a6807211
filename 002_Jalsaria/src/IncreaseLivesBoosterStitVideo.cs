/*
 * Free booster (price 0, priced in the injected coins model) that grants lives by dispatching the
 * increase-lives signal. Purchase simply runs Gift. Both paths therefore dispatch the signal and
 * then log a "Stit gifted" tracking event carrying the INCREASE_LIVES_VIDEO id, and no currency is
 * withdrawn.
 */
using strange.extensions.injector.api;
using System.Collections.Generic;

public class IncreaseLivesBoosterStitVideo : IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, IIncreaseLivesBoosterSTIT_Video
{
    private const int price = 0;
    private const IDStit idStit = IDStit.INCREASE_LIVES_VIDEO;

    [Inject]
    public IncreaseLivesDDDSignal increaseLivesSignal { get; set; }
    [Inject]
    public ICoinsModel stitCurrency { get; set; }

    public IDStit GetID()
    {
        return idStit;
    }

    public void Purchase()
    {
        Gift();
    }

    public void Gift()
    {
        increaseLivesSignal.Dispatch();
        TrackGift();
    }


    public IVirtualCurrency GetCurrencyModel()
    {
        return stitCurrency;
    }

    public int GetPrice()
    {
        return price;
    }

    private void TrackGift()
    {
        Dictionary<string, string> trackingDDDStit = new Dictionary<string, string>();
        trackingDDDStit.Add("Stit", idStit.ToString());
        TrackingManager.LogEventWithParams("Stit gifted", trackingDDDStit);
    }




}
