/*
 * Initialises ShowBuyGuantoPanelView on registration. While registered, it turns each collision
 * with the guanto's invisible buy button into a call to the view's OnTap, and OnRemove stops this.
 */
using strange.extensions.mediation.impl;

public class ShowBuyGuantoPanelMediator : Mediator
{
    [Inject]
    public ShowBuyGuantoPanelView showBuyGuantoPanelView { get; set; }
    
    [Inject]
    public ElementCollidedWithGuantoInvisibleBuyButtonDDDSignal elementCollidedWithGuantoInvisibleBuyButtonDddSignal { get; set; }

    public override void OnRegister()
    {
        showBuyGuantoPanelView.Init();
        elementCollidedWithGuantoInvisibleBuyButtonDddSignal.AddListener(OnCollide);
    }

    public override void OnRemove()
    {
        elementCollidedWithGuantoInvisibleBuyButtonDddSignal.RemoveListener(OnCollide);
    }

    private void OnCollide()
    {
        showBuyGuantoPanelView.OnTap();
    }
}
