/*
 * Claw pack paid for with the diamonds currency: PostConstruct sets 9 claws for a price of 19,
 * tied to the claw model as IDStit.CLAW_2.
 */
using strange.extensions.signal.impl;

public class ClawStit2 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, IClawSTIT_2 {
    [Inject]
    public IClawModel clawNumeModel { get; set; }

    [Inject]
    public IDiamondsModel diamondsModel { get; set; }

    [PostConstruct]
    public void postCostruct() {
        quantityGood = 9;
        price = 19;
        currencyModel = diamondsModel;
        boosterModel = clawNumeModel;
        idStit = IDStit.CLAW_2;
    }
}
