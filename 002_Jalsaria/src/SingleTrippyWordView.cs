/*
 * Drives one instantiated trippy word. Its public methods fade the sprite in or out with DOTween,
 * play a sound named after the object, pass ReEnableTouch up to its parents, report the end of the
 * animation and destroy the object after a delay.
 */
using DG.Tweening;
using ObreMex.SuperInvoke;
using strange.extensions.mediation.impl;
using UnityEngine;

public class SingleTrippyWordView : View {

	private string twSoundId;

	private tk2dSprite TWImage;
	public float fadeOutTime = 0.7f;

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

    protected override void Awake()
    {
        base.Awake();
        // Instantiated copies carry a "(Clone)" suffix in their name, which is left out of the
        // sound id.
        twSoundId = name.Replace("(Clone)", "").Trim();
        TWImage = GetComponent<tk2dSprite>();
    }

    public void FadeInTWNow()
    {
        TWImage.DOFade(1, 0.1f);
    }

    public void FadeOutTWNow()
    {
        TWImage.DOFade(0, fadeOutTime);
    }

    public void PlayTrippySoundNow()
    {
        PlaySoundFxDddSignal.Dispatch(twSoundId);
    }

    public void ReEnableTouch4p()
    {
        // SendMessageUpwards reaches TrippyWordsView's ReEnableTouch, since showWord parents each
        // word under that view.
        SendMessageUpwards("ReEnableTouch");
    }

    public void tellTheWorldAnimA30Ended()
    {
        Waller.AnimationEnded(IDAnimations.A30_YOU_WIN_WORD);
    }

    public void BackThrowTheWordGONow()
    {
        SuperInvoke.Run(()=>
        {
            Destroy(gameObject);
        },1);
    }
}
