/*
 * Claw pack paid for with the diamonds currency: PostConstruct sets 18 claws for a price of 29,
 * tied to the claw model as IDStit.CLAW_3.
 */
using strange.extensions.signal.impl;

public class ClawStit3 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, IClawSTIT_3 {
    [Inject]
    public IClawModel clawModel { get; set; }

    [Inject]
    public IDiamondsModel diamondsModel { get; set; }

    [PostConstruct]
    public void postCostruct() {
        quantityGood = 18;
        price = 29;
        currencyModel = diamondsModel;
        boosterModel = clawModel;
        idStit = IDStit.CLAW_3;
    }
}
