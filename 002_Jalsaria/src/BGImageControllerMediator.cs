/*
 * Relays background-image requests to the view. On registration it initialises the view and
 * subscribes to SetBGImageDDDSignal, each BGImage received is passed to SetBackGround, and the
 * listener is dropped again on removal.
 */
using strange.extensions.signal.impl;
using UnityEngine;
using strange.extensions.mediation.impl;

public class BGImageControllerMediator : Mediator
{
    [Inject]
    public BGImageControllerView bgImageControllerView { get; set; }

    [Inject]
    public SetBGImageDDDSignal setBgImageDddSignal { get; set; }

    public override void OnRegister()
    {
        bgImageControllerView.Init();
        setBgImageDddSignal.AddListener(OnBGImageSetted);
    }

    public override void OnRemove()
    {
        setBgImageDddSignal.RemoveListener(OnBGImageSetted);
    }

    private void OnBGImageSetted(BGImage bgImage)
    {
        bgImageControllerView.SetBackGround(bgImage);
    }
}
