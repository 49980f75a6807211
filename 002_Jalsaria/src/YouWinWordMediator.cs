/*
 * Connects ShowYouWinWordDDDSignal to the view. OnRegister calls init before subscribing, so the
 * anchor is cached before any spawn. Each dispatch spawns another win-word object.
 */
using UnityEngine;
using strange.extensions.mediation.impl;
using strange.extensions.signal.impl;

public class ShowYouWinWordDDDSignal : Signal { }


public class YouWinWordMediator : Mediator
{

    [Inject]
    public YouWinWordView youWinWordView { get; set; }
    [Inject]
    public ShowYouWinWordDDDSignal showYouWinWordDDDSignal { get; set; }



    public override void OnRegister()
    {
        youWinWordView.init();
        showYouWinWordDDDSignal.AddListener(OnshowYouWinWord);
    }

    public override void OnRemove()
    {
        showYouWinWordDDDSignal.RemoveListener(OnshowYouWinWord);
    }


    private void OnshowYouWinWord() {
        youWinWordView.ShowYouWin();
    }

}
