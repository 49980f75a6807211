/*
 * Connects the three background-music signals to BgmManagerView. Once the view is registered, each
 * play, stop or resume dispatch is passed unchanged to the matching view method. Listeners are
 * added after the view's init call. They are removed in OnRemove, so the shared signals stop
 * calling into a view that has been destroyed.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class BgmManagerMediator : Mediator
{
    [Inject]
    public BgmManagerView bgmManagerView { get; set; }
    [Inject]
    public PlayBgmDDDSignal playBgmDDDSignal { get; set; }
    [Inject]
    public StopCurrentBgmDDDSignal stopCurrentBgmDddSignal { get; set; }
    [Inject]
    public ResumeCurrentBgmDDDSignal resumeCurrentBgmDddSignal { get; set; }

    public override void OnRegister()
    {
        bgmManagerView.init();
        playBgmDDDSignal.AddListener(PlayBgm);
        stopCurrentBgmDddSignal.AddListener(StopCurrentBgm);
        resumeCurrentBgmDddSignal.AddListener(ResumeCurrentBgm);
    }

    public override void OnRemove()
    {
        playBgmDDDSignal.RemoveListener(PlayBgm);
        stopCurrentBgmDddSignal.RemoveListener(StopCurrentBgm);
        resumeCurrentBgmDddSignal.RemoveListener(ResumeCurrentBgm);
    }

    private void PlayBgm(string soundId)
    {
        bgmManagerView.PlayBgm(soundId);
    }

    private void StopCurrentBgm()
    {
        bgmManagerView.StopCurrentBgm();
    }

    private void ResumeCurrentBgm()
    {
        bgmManagerView.ResumeCurrentBgm();
    }


}
