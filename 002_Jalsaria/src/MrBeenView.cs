/*
 * Facade over the sibling BossCommonView. Start fetches it and initialises it with hasHat true, so
 * the hat animator stays usable.
 */
using UnityEngine;
using UnityEngine.UI;
using strange.extensions.mediation.impl;

public class MrBeenView : View {
    private BossCommonView baseBossCommonView;
    private bool hasHat = true;

    public void init(){

    }

    /// <summary>
    /// The forwarding methods depend on Start having run, because baseBossCommonView is set only
    /// here.
    /// </summary>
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

    public void turbanteTriggerManager(){
        baseBossCommonView.hatTriggerManager();
    }

    /// <summary>
    /// Ends the hat animation, as endTurbanteAnimation does.
    /// </summary>
    public void turbanteSleepManager(){
        baseBossCommonView.endHatAnimation();
    }

    public void endTurbanteAnimation(){
        baseBossCommonView.endHatAnimation();
    }
}
