/// <summary>
/// Fluent, partially filled set of AudioSource settings. Each setter checks its range, throws
/// SoundException on a bad value, stores the value, sets the matching Is...Setted flag and returns
/// this for chaining. ApplySoundParameters writes only flagged fields, so new
/// SoundParameters().SetVolume(0.5f) changes volume alone. SetVolume(1.2f) throws "Wrong 'Volume'
/// value. It must be between [0, 1]". The bounds are inclusive: priority 0–256, volume 0–1, pitch
/// -3–3, stereo pan -1–1, spatial blend 0–1, reverb zone mix 0–1.1. Reset clears only the flags;
/// the values stay but are no longer applied.
/// </summary>
public class SoundParameters
{
    public SoundParameters()
    {
    }

    public int Priority { get; private set; }
    public float Volume { get; private set; }
    public float Pitch { get; private set; }
    public float StereoPan { get; private set; }
    public float SpatialBlend { get; private set; }
    public float ReverbZoneMix { get; private set; }
    public bool Mute { get; private set; }
    public bool Loop { get; private set; }
    public bool BypassEffects { get; private set; }
    public bool BypassListenerEffects { get; private set; }
    public bool BypassReverbZone { get; private set; }


    public bool IsPrioritySetted { get; private set; }
    public bool IsVolumeSetted { get; private set; }
    public bool IsPitchSetted { get; private set; }
    public bool IsStereoPanSetted { get; private set; }
    public bool IsSpatialBlendSetted { get; private set; }
    public bool IsReverbZoneMixSetted { get; private set; }
    public bool IsMuteSetted { get; private set; }
    public bool IsLoopSetted { get; private set; }
    public bool IsBypassEffectsSetted { get; private set; }
    public bool IsBypassListenerEffectsSetted { get; private set; }
    public bool IsBypassReverbZoneSetted { get; private set; }

    public SoundParameters SetPriority(int priority)
    {
        if (priority < 0 || priority > 256)
        {
            throw GetParameterException("Priority", "[0, 256]");
        }

        Priority = priority;
        IsPrioritySetted = true;
        return this;
    }

    public SoundParameters SetVolume(float volume)
    {
        if (volume < 0 || volume > 1)
        {
            throw GetParameterException("Volume", "[0, 1]");
        }

        Volume = volume;
        IsVolumeSetted = true;
        return this;
    }

    public SoundParameters SetPitch(float pitch)
    {
        if (pitch < -3 || pitch > 3)
        {
            throw GetParameterException("Pitch", "[-3, 3]");
        }

        Pitch = pitch;
        IsPitchSetted = true;
        return this;
    }

    public SoundParameters SetStereoPan(float stereoPan)
    {
        if (stereoPan < -1 || stereoPan > 1) 
        {
            throw GetParameterException("Stereo pan", "[-1, 1]");
        }

        StereoPan = stereoPan;
        IsStereoPanSetted = true;
        return this;
    }

    public SoundParameters SetSpatialBlend(float spatialBlend)
    {
        if (spatialBlend < 0 || spatialBlend > 1)
        {
            throw GetParameterException("Spatial blend", "[0, 1]");
        }

        SpatialBlend = spatialBlend;
        IsSpatialBlendSetted = true;
        return this;
    }

    public SoundParameters SetReverbZoneMix(float reverbZoneMix)
    {
        if (reverbZoneMix < 0 || reverbZoneMix > 1.1f)
        {
            throw GetParameterException("Reverb zone", "[0, 1.1]");
        }

        ReverbZoneMix = reverbZoneMix;
        IsReverbZoneMixSetted = true;
        return this;
    }

    public SoundParameters SetMute(bool mute)
    {
        Mute = mute;
        IsMuteSetted = true;
        return this;
    }

    public SoundParameters SetLoop(bool loop)
    {
        Loop = loop;
        IsLoopSetted = true;
        return this;
    }

    public SoundParameters SetBypassEffects(bool bypassEffects)
    {
        BypassEffects = bypassEffects;
        IsBypassEffectsSetted = true;
        return this;
    }

    public SoundParameters SetBypassListenerEffects(bool bypassListenerEffects)
    {
        BypassListenerEffects = bypassListenerEffects;
        IsBypassListenerEffectsSetted = true;
        return this;
    }

    public SoundParameters SetBypassReberbZones(bool bypassReverbZones)
    {
        BypassReverbZone = bypassReverbZones;
        IsBypassReverbZoneSetted = true;
        return this;
    }

    public void Reset()
    {
        IsPrioritySetted = false;
        IsVolumeSetted = false;
        IsPitchSetted = false;
        IsStereoPanSetted = false;
        IsSpatialBlendSetted = false;
        IsReverbZoneMixSetted = false;
        IsMuteSetted = false;
        IsLoopSetted = false;
        IsBypassEffectsSetted = false;
        IsBypassListenerEffectsSetted = false;
        IsBypassReverbZoneSetted = false;
    }

    private SoundException GetParameterException(string wrongParameter, string expectedRange)
    {
        return new SoundException($"Wrong '{wrongParameter}' value. It must be between {expectedRange}");
    }
}
