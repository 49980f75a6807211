/*
 * Initialises ShowBuyCestinoPanelView on registration. While registered, it turns each collision
 * with the cestino's invisible buy button into a call to the view's OnTap, and OnRemove stops
 * this.
 */
using strange.extensions.mediation.impl;

public class ShowBuyCestinoPanelMediator : Mediator
{
    [Inject]
    public ShowBuyCestinoPanelView showBuyCestinoPanelView { get; set; }
    
    [Inject]
    public ElementCollidedWithCestinoInvisibleBuyButtonDDDSignal ElementCollidedWithCestinoInvisibleBuyButtonDddSignal { get; set; }

    public override void OnRegister()
    {
        showBuyCestinoPanelView.Init();
        ElementCollidedWithCestinoInvisibleBuyButtonDddSignal.AddListener(OnCollide);
    }

    public override void OnRemove()
    {
        ElementCollidedWithCestinoInvisibleBuyButtonDddSignal.RemoveListener(OnCollide);
    }

    private void OnCollide()
    {
        showBuyCestinoPanelView.OnTap();
    }
}
