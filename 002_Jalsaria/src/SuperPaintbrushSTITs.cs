/*
 * Defines three purchasable super paintbrush bundles set up like the super dice ones. After
 * injection, each fills the inherited fields with a quantity, a price, the paying currency model,
 * the super paintbrush model and its own id. The first sells 2 for 600 coins, the second 9 for 19
 * diamonds and the third 18 for 29 diamonds.
 */
using strange.extensions.injector.api;
using UnityEngine.Events;

public class SuperPaintbrushStit1 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, ISuperPaintbrushSTIT_1
{
    [Inject]
    public ISuperPaintbrushModel mtSuperPaintbrushModel {
        get;
        set;
    }
    [Inject]
    public ICoinsModel coinsModel {
        get;
        set;
    }

    [PostConstruct]
    public void postCostruct()
    {
        // PostConstruct runs after injection, so coinsModel and the booster model already hold
        // values here.
        quantityGood = 2;
        currencyModel = coinsModel;
        price = 600;
		boosterModel = mtSuperPaintbrushModel;
		idStit = IDStit.SUPER_PAINTBRUSH_STIT_1;
    }
}

public class SuperPaintbrushStit2 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, ISuperPaintbrushSTIT_2
{
    [Inject]
    public ISuperPaintbrushModel mtSuperPaintbrushModel {
        get;
        set;
    }

    [Inject]
    public IDiamondsModel diamondsModel {
        get;
        set;
    }
    
    [PostConstruct]
    public void postCostruct()
    {
        quantityGood = 9;
        // At 19 diamonds for 9, each brush costs about 2.11 diamonds.
        price = 19;
        currencyModel = diamondsModel;
        boosterModel = mtSuperPaintbrushModel;
        idStit = IDStit.SUPER_PAINTBRUSH_STIT_2;
    }
}

public class SuperPaintbrushStit3 : BaseBoosterSTIT, IPurchasable, IGiftable, ISingleUseSTIT, ISTIT, ISuperPaintbrushSTIT_3
{
    [Inject]
    public ISuperPaintbrushModel mtSuperPaintbrushModel {
        get;
        set;
    }

    [Inject]
    public IDiamondsModel diamondsModel {
        get;
        set;
    }
    
    [PostConstruct]
    public void postCostruct()
    {
        quantityGood = 18;
        // At 29 diamonds for 18, each brush costs about 1.61 diamonds, cheaper per unit than the
        // 9-pack.
        price = 29;
        currencyModel = diamondsModel;
        boosterModel = mtSuperPaintbrushModel;
        idStit = IDStit.SUPER_PAINTBRUSH_STIT_3;
    }
}
