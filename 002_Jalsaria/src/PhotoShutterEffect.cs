/*
 * Plays a camera-shutter effect. It dispatches the shutter sound, fades fadeImage in over 0.3 s
 * and out over 0.8 s, sets its colour to transparent white, and then calls onComplete.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class PhotoShutterEffect : View
{
    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }
    
    [SerializeField] public Image fadeImage = null;

    protected override void Start()
    {
        base.Start();

        // Hidden at start; Play activates it and leaves it active at alpha 0 afterwards.
        this.fadeImage.gameObject.SetActive(false);
    }

    public void Play(Action onComplete)
    {
        PlaySoundFxDddSignal.Dispatch("PhotoShutterEffect");

        this.fadeImage.gameObject.SetActive(true);

        this.fadeImage.DOFade(1.0f, 0.30f).OnComplete(() =>
        {
            this.fadeImage.DOFade(0.0f, 0.8f).OnComplete(() =>
            {
                this.fadeImage.color = new Color(1, 1, 1, 0);
                onComplete();
            });
        });
    }
}
