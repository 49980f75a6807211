/*
 * Forwards the three sound-effect signals to SoundFxManagerView: play by id, play with
 * SoundParameters, and stop by id each call the matching view method unchanged. The view's init
 * runs before the listeners are added. All three are removed in OnRemove, so the shared signals
 * stop calling a destroyed view. Button views and SceneSoundBijectorView dispatch the plain play
 * signal.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class SoundFxManagerMediator : Mediator
{
    [Inject]
    public SoundFxManagerView soundFxManagerView { get; set; }
    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }
    [Inject]
    public PlaySoundFxParameterizedDDDSignal PlaySoundFxParameterizedDddSignal { get; set; }
    [Inject]
    public StopSoundFxDDDSignal stopSoundFxDDDSignal { get; set; }

    public override void OnRegister()
    {
        soundFxManagerView.init();
        PlaySoundFxDddSignal.AddListener(PlaySound);
        PlaySoundFxParameterizedDddSignal.AddListener(PlaySoundFxParameterized);
        stopSoundFxDDDSignal.AddListener(StopSound);
    }

    public override void OnRemove()
    {
        PlaySoundFxDddSignal.RemoveListener(PlaySound);
        PlaySoundFxParameterizedDddSignal.RemoveListener(PlaySoundFxParameterized);
        stopSoundFxDDDSignal.RemoveListener(StopSound);
    }

    private void PlaySound(string soundId)
    {
        soundFxManagerView.PlaySound(soundId);
    }

    private void PlaySoundFxParameterized(string soundId, SoundParameters soundParameters)
    {
        soundFxManagerView.PlaySoundFxParameterized(soundId, soundParameters);
    }

    private void StopSound(string soundId)
    {
        soundFxManagerView.StopSound(soundId);
    }



}
