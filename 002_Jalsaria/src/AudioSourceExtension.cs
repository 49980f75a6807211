/*
 * Extension methods that copy playback settings between a Unity AudioSource and a SoundParameters
 * object. GetSoundParameters takes a full snapshot of a source. ApplySoundParameters writes back
 * only the fields the parameters object marks as set. SoundFxManagerView's SoundPlayer uses the
 * pair to capture a source's defaults once and restore them before each play.
 */
using UnityEngine;

public static class AudioSourceExtension
{
    public static SoundParameters GetSoundParameters(this AudioSource audioSource)
    {
        // Reads all eleven settings, and each setter marks its field as set. The result therefore
        // overwrites every one of those fields when applied. Each value also passes through that
        // setter's range check.
        return new SoundParameters()
            .SetPriority(audioSource.priority)
            .SetVolume(audioSource.volume)
            .SetPitch(audioSource.pitch)
            .SetStereoPan(audioSource.panStereo)
            .SetSpatialBlend(audioSource.spatialBlend)
            .SetReverbZoneMix(audioSource.reverbZoneMix)
            .SetMute(audioSource.mute)
            .SetLoop(audioSource.loop)
            .SetBypassEffects(audioSource.bypassEffects)
            .SetBypassListenerEffects(audioSource.bypassListenerEffects)
            .SetBypassReberbZones(audioSource.bypassReverbZones);
    }

    public static void ApplySoundParameters(this AudioSource audioSource, SoundParameters soundParameters)
    {
        // A field is written only when its Is...Setted flag is true, and every other property
        // keeps its current value on the source. For example, parameters built with only
        // SetPitch(1.5f) change pitch and leave volume, loop and the rest untouched.
        if (soundParameters.IsPrioritySetted)
        {
            audioSource.priority = soundParameters.Priority;
        }

        if (soundParameters.IsVolumeSetted)
        {
            audioSource.volume = soundParameters.Volume;
        }

        if (soundParameters.IsPitchSetted)
        {
            audioSource.pitch = soundParameters.Pitch;
        }

        if (soundParameters.IsStereoPanSetted)
        {
            audioSource.panStereo = soundParameters.StereoPan;
        }

        if (soundParameters.IsSpatialBlendSetted)
        {
            audioSource.spatialBlend = soundParameters.SpatialBlend;
        }

        if (soundParameters.IsReverbZoneMixSetted)
        {
            audioSource.reverbZoneMix = soundParameters.ReverbZoneMix;
        }
        
        if (soundParameters.IsMuteSetted)
        {
            audioSource.mute = soundParameters.Mute;
        }

        if (soundParameters.IsLoopSetted)
        {
            audioSource.loop = soundParameters.Loop;
        }

        if (soundParameters.IsBypassEffectsSetted)
        {
            audioSource.bypassEffects = soundParameters.BypassEffects;
        }

        if (soundParameters.IsBypassListenerEffectsSetted)
        {
            audioSource.bypassListenerEffects = soundParameters.BypassListenerEffects;
        }

        if (soundParameters.IsBypassReverbZoneSetted)
        {
            audioSource.bypassReverbZones = soundParameters.BypassReverbZone;
        }
    }
}
