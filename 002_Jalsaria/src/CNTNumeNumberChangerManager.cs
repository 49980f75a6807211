/*
 * Starts and stops two particle effects, one for CNT number changes and one for number trip
 * changes. Each public method passes its effect to one of the two private helpers. Playing an
 * effect that is already running restarts it.
 */
using UnityEngine;

public class CNTNumeNumberChangerManager : MonoBehaviour
{
    public ParticleSystem numeroEffectOnCNT, numberEffectOnNumberTrip;

    /// <summary>
    /// Leaves both effects stopped, so neither shows until one of the Play methods is called.
    /// </summary>
    private void OnSpawned()
    {
        StopEffect4CNT();
        StopEffect4NumberTrip();
    }

    public void PlayEffectForCNT()
    {
        PlayAnEffectByParticleSystem(numeroEffectOnCNT);
    }

    public void PlayEffect4NumberTrip()
    {
        PlayAnEffectByParticleSystem(numberEffectOnNumberTrip);
    }


    public void StopEffect4CNT()
    {
        StopAnEffectByParticleSystem(numeroEffectOnCNT);
    }

    public void StopEffect4NumberTrip()
    {
        StopAnEffectByParticleSystem(numberEffectOnNumberTrip);
    }


    //private methods

    private void PlayAnEffectByParticleSystem(ParticleSystem numberEffect)
    {
        // A running effect is stopped before Play, so each call starts it again.
        if (numberEffect.isPlaying)
        {
            numberEffect.Stop();
            numberEffect.Play();
        }
        else
        {
            numberEffect.Play();
        }
    }

    private void StopAnEffectByParticleSystem(ParticleSystem numberEffect)
    {
        numberEffect.Stop();
    }
}
