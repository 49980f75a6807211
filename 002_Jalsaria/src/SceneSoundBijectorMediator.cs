/*
 * Forwards each purchased or gifted STIT id from the two shared signals to SceneSoundBijectorView,
 * which chooses the sound. The view's Init runs before the listeners are added. Both listeners are
 * removed in OnRemove, so the signals no longer reach a destroyed view.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SceneSoundBijectorMediator : Mediator
{
    [Inject]
    public SceneSoundBijectorView sceneSoundBijectorView { get; set; }
    [Inject]
    public STITPurchasedDDDSignal stitPurchasedDDDSignal { get; set; }
    [Inject]
    public STITGiftedDDDSignal stitGiftedDddSignal { get; set; }

    public override void OnRegister()
    {
        sceneSoundBijectorView.Init();
        stitPurchasedDDDSignal.AddListener(OnSTITPurchased);
        stitGiftedDddSignal.AddListener(OnSTITGifted);
    }

    public override void OnRemove()
    {
        stitPurchasedDDDSignal.RemoveListener(OnSTITPurchased);
        stitGiftedDddSignal.RemoveListener(OnSTITGifted);
    }

    private void OnSTITPurchased(IDStit idSTIT)
    {
        sceneSoundBijectorView.OnSTITPurchasedDone(idSTIT);
    }

    private void OnSTITGifted(IDStit idSTIT)
    {
        sceneSoundBijectorView.OnSTITGiftedDone(idSTIT);
    }


}
