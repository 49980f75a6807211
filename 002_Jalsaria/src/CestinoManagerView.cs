/*
 * Gives the base widget its horizontal slide targets and its use effect. Disabled is at local x
 * -30, BuyButton at 22.5 and Usable at 34. Init also registers this object under the CESTINO id.
 */
using DG.Tweening;
using UnityEngine;

public class CestinoManagerView : BaseAddyElementManagerView
{
    private const int SmokeEffectFicoOrder = 1;
    
    private const float DisabledXPosition = -30;
    private const float BuyButtonXPosition = 22.5f;
    private const float UsableXPosition = 34;
    private ParticleSystem smokeEffect;

    [Inject]
    public BoosterSettedInSceneDDDSignal boosterSettedInSceneDddSignal { get; set; }
    
    public override void Init()
    {
        base.Init();
        // The smoke particle system must be the second child of this transform (index 1).
        // Otherwise DoUseAnimation cannot play it.
        smokeEffect = transform.GetChild(SmokeEffectFicoOrder).GetComponent<ParticleSystem>();
        boosterSettedInSceneDddSignal.Dispatch(IDBoosterInGp.CESTINO, gameObject);
    }

    protected override void DoUsableStateAnimation()
    {
        // Overshoots to x 36 in 0.4 s with cubic easing, then settles back to 34 in 0.15 s.
        DOTween.Sequence()
            .Append(transform.DOLocalMoveX(36, 0.4f).SetEase(Ease.InOutCubic))
            .Append(transform.DOLocalMoveX(UsableXPosition, 0.15f));
    }

    protected override void DoBuyButtonStateAnimation()
    {
        transform.DOLocalMoveX(BuyButtonXPosition, 0.3f).SetEase(Ease.InOutCubic);
    }

    protected override void DoDisabledStateAnimation()
    {
        transform.DOLocalMoveX(DisabledXPosition, 0.3f);
    }

    public void DoUseAnimation()
    {
        smokeEffect.Play();
        playSoundFxDDDSignal.Dispatch("CestinoUse");
    }

    public override void DoOnTapFeedbackAnimation()
    {
        // A 0.3 s nudge from 22.5 out to 24.5 and back. It always ends at the buy-button position,
        // whatever the current state.
        DOTween.Sequence()
            .Append(transform.DOLocalMoveX(24.5f, 0.15f))
            .Append(transform.DOLocalMoveX(BuyButtonXPosition, 0.15f));
    }
}
