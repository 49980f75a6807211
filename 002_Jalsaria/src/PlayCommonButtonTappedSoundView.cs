/*
 * Each tap requests the "ButtonTap" effect through the signal that SoundFxManagerMediator forwards
 * to PlaySound.
 */
using strange.extensions.context.impl;
using strange.extensions.mediation.impl;
using UnityEngine;
using strange.extensions.context.impl;

public class PlayCommonButtonTappedSoundView : View, IButton
{

    [Inject]
    public PlaySoundFxDDDSignal PaySoundFxDddSignal { get; set; }

    public void onTap()
    {
        PaySoundFxDddSignal.Dispatch("ButtonTap");
    }
}
