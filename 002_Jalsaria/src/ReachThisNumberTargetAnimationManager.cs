/*
 * Moves two arrows apart and back in an endless loop. Each cycle moves them to x -4.5 and 4.5 over
 * 0.5 s, then to -3.5 and 3.5 over 0.5 s, so one cycle lasts 1 s.
 */
using DG.Tweening;
using UnityEngine;

public class ReachThisNumberTargetAnimationManager : MonoBehaviour {

    public Transform FrecciaSx;
    public Transform FrecciaDx;

    private Sequence anim;
    private bool onPlaying = false;

    private void OnDestroy(){
        anim.Kill();
    }

    public void StartAnimation(){
        anim = DOTween.Sequence()
            .Append(FrecciaSx.DOLocalMoveX(-4.5f, 0.5f))
            .Join(FrecciaDx.DOLocalMoveX(4.5f, 0.5f))
            .Append(FrecciaSx.DOLocalMoveX(-3.5f, 0.5f))
            .Join(FrecciaDx.DOLocalMoveX(3.5f, 0.5f))
            .SetLoops(-1);
        onPlaying = true;
    }

    public void StopAnimation(){
        if( onPlaying ){
            anim.Kill();
            onPlaying = false;
        }
    }

}
