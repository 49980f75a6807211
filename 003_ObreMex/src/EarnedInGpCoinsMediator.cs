/*
 * Keeps the earned coins view in step with the current amount. It initialises the view on register
 * and passes each amount from the changed signal to SetEarnedCoins. It unsubscribes when removed.
 */
using strange.extensions.mediation.impl;

public class EarnedInGpCoinsMediator : Mediator
{
    [Inject] public EarnedInGpCoinsView earnedInGpCoinsView { get; set; }
    
    [Inject] public EarnedCoinsChangedDDDSignal earnedCoinsChangedDddSignal { get; set; }
    public override void OnRegister()
    {
        earnedInGpCoinsView.Init();
        
        this.earnedCoinsChangedDddSignal.AddListener(EarnedInGpCoinsChanged);
    }

    public override void OnRemove()
    {
        this.earnedCoinsChangedDddSignal.RemoveListener(EarnedInGpCoinsChanged);
    }

    private void EarnedInGpCoinsChanged(int currenAmount)
    {
        earnedInGpCoinsView.SetEarnedCoins(currenAmount);
    }
}
