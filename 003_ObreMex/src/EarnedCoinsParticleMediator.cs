/*
 * Drives one earned-coins particle view. After the view is initialised, the mediator receives
 * every animation request, each naming a zone and a coin count. It plays the animation with that
 * count only when the view's IAmTheOne check accepts the zone; other zones are ignored. The
 * listener is removed when the mediator is removed.
 */
using strange.extensions.mediation.impl;
public class EarnedCoinsParticleMediator : Mediator
{

    [Inject]public EarnedCoinsParticleView earnedCoinsParticleView  { get; set; }
    [Inject] public PlayEarnCoinsInGPAnimationDDDSignal playEarnCoinsInGpAnimationDddSignal { get; set; }

    
   
    public override void OnRegister()
    {
        
        this.earnedCoinsParticleView.Init();
        
        playEarnCoinsInGpAnimationDddSignal.AddListener(PlayAnimationIfIamTheOne);
        
    }
    public override void OnRemove()
    {
        playEarnCoinsInGpAnimationDddSignal.RemoveListener(PlayAnimationIfIamTheOne);
    }
    
    private void PlayAnimationIfIamTheOne(EarnedCoinsAnimZone animZone, int numberOfCoins)
    {
        if (earnedCoinsParticleView.IAmTheOne(animZone))
        {
            this.earnedCoinsParticleView.PlayAnimation(numberOfCoins);
        }  

    }
}
