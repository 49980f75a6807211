/*
 * Facade over the sibling BossCommonView. hasHat keeps its default false, so initializations
 * clears the hat animator. Only main-animator triggers are forwarded, once Start has set the
 * reference.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class VampyManView : View {
    private BossCommonView baseBossCommonView;
    private bool hasHat;

    public void init(){

    }

    protected override void Start(){
        base.Start();
        baseBossCommonView = this.GetComponent<BossCommonView>();
        baseBossCommonView.initializations(hasHat);
    }

    public void idleReturningStateSelector(){
        baseBossCommonView.SelectorOfIdleReturningState();
    }

    public void playThisStateOnAnimatorNow(string trigger){
        baseBossCommonView.playThisStateOnAnimatorNow(trigger);
    }
}
