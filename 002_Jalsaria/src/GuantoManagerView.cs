/*
 * Mirrors the cestino widget on the opposite side. Disabled is at local x 30, BuyButton at -23 and
 * Usable at -34. Init registers this object under the GUANTO id. The use animation also bobs
 * GuantoIcon.
 */
using DG.Tweening;
using UnityEngine;

public class GuantoManagerView : BaseAddyElementManagerView
{
    private const int ScintillaEffectFicoOrder = 0;
    
    private const float DisabledXPosition = 30;
    private const float BuyButtonXPosition = -23f;
    private const float UsableXPosition = -34;
    public GameObject GuantoIcon;

    private ParticleSystem scintillaEffect;

    [Inject]
    public BoosterSettedInSceneDDDSignal boosterSettedInSceneDddSignal { get; set; }
    
    public override void Init()
    {
        base.Init();
        // The particle system is looked up as the first child of UsableElement, not of this
        // transform.
        scintillaEffect = UsableElement.transform.GetChild(ScintillaEffectFicoOrder).GetComponent<ParticleSystem>();
        boosterSettedInSceneDddSignal.Dispatch(IDBoosterInGp.GUANTO, gameObject);
    }

    protected override void DoUsableStateAnimation()
    {
        // Overshoots to x -36 in 0.4 s with cubic easing, then settles back to -34 in 0.15 s.
        DOTween.Sequence()
            .Append(transform.DOLocalMoveX(-36, 0.4f).SetEase(Ease.InOutCubic))
            .Append(transform.DOLocalMoveX(UsableXPosition, 0.15f));
    }

    protected override void DoBuyButtonStateAnimation()
    {
        transform.DOLocalMoveX(BuyButtonXPosition, 0.3f);
    }

    protected override void DoDisabledStateAnimation()
    {
        transform.DOLocalMoveX(DisabledXPosition, 0.3f);
    }

    public void DoUseAnimation()
    {
        scintillaEffect.Play();
        playSoundFxDDDSignal.Dispatch("GuantoUse");
        // GuantoIcon drops to local y -1 in 0.2 s, then returns to 0 in 0.4 s.
        DOTween.Sequence()
            .Append(GuantoIcon.transform.DOLocalMoveY(-1, 0.2f))
            .Append(GuantoIcon.transform.DOLocalMoveY(0, 0.4f));
    }

    public override void DoOnTapFeedbackAnimation()
    {
        // A 0.3 s nudge from -23 out to -25 and back, ending at the buy-button position.
        DOTween.Sequence()
            .Append(transform.DOLocalMoveX(-25, 0.15f))
            .Append(transform.DOLocalMoveX(BuyButtonXPosition, 0.15f));
    }
}
