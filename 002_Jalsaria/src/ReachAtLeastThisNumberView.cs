/*
 * Shows the number the player must reach, an idle arrow animation, and a check mark that grows
 * when the target is reached. Reaching the target stops the idle animation first.
 */
using UnityEngine;
using DG.Tweening;

public class ReachAtLeastThisNumberView : TargetInGpView {

    private const int SPUNTA_GO_FICO_ORDER = 1;

    public Transform Number_PH;

    private Transform spuntaGo;

    private ReachThisNumberTargetAnimationManager animationManager;


    /// <summary>
    /// The check mark must be child 1, and the ReachThisNumberTargetAnimationManager must sit on
    /// this same object.
    /// </summary>
    protected override void Awake(){
        spuntaGo = transform.GetChild(SPUNTA_GO_FICO_ORDER);
        animationManager = GetComponent<ReachThisNumberTargetAnimationManager>();
    }

    public void Init(){
        // empty
    }

    public void SetUp(int param){
        NumberGOsCreator.getIstance().CreateAndPutNumber(param, Number_PH.transform, NumberGOsCreator.DigitColor.TRANSPARENT);
    }

    public void StartIdleAnimation(){
        animationManager.StartAnimation();
    }

    public override void TargetReached()
    {
        animationManager.StopAnimation();
        spuntaGo.DOScale(Vector3.one, ANIM_COMPLETED_DURATION);
        PlayTargetReachedSound();
    }
}
