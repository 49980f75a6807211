/*
 * Score target display that shows the required score as text and plays the "EnterInScene" and
 * "TargetReached" animator triggers, the latter with the base's reached sound. Awake calls the
 * base Awake before caching the Animator.
 */
using UnityEngine;

public class ScoreTargetInGPView : TargetInGpView {

	public UnityEngine.UI.Text targetScoreText;
    Animator animator;

    protected override void Awake() {
        base.Awake();
        animator = GetComponent<Animator>();
    }

    internal void Init() {
        
    }
    
    public void SetScoreTargetLevel(int targetScore) {
        targetScoreText.text = targetScore.ToString();
    }

    public override void EnterInScene() {
        animator.SetTrigger("EnterInScene");
    }

    public override void TargetReached() {
        animator.SetTrigger("TargetReached");
        PlayTargetReachedSound();
    }

}
