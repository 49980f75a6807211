/*
 * Purchasable claw pack: PostConstruct sets 2 claws for a price of 600 in the coins currency, tied
 * to the claw model as IDStit.CLAW_1.
 */
using strange.extensions.signal.impl;

public class ClawStit1 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, IClawSTIT_1 {
    [Inject]
    public IClawModel clawModel { get; set; }

    [Inject]
    public ICoinsModel coinsModel { get; set; }

    [PostConstruct]
    public void postCostruct() {
        quantityGood = 2;
        currencyModel = coinsModel;
        price = 600;
        boosterModel = clawModel;
        idStit = IDStit.CLAW_1;
    }
}
