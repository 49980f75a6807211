/*
 * Plays, parameterizes and stops sound effects by string id. A static registry of per-source
 * players, filled and emptied by SoundsLoader, backs those calls. Play calls are gated by the
 * injected model's volume state, while stop calls are not. An id that is not registered raises
 * SoundException on play or stop.
 */
using System.Collections.Generic;
using JetBrains.Annotations;
using UnityEngine;

public class SoundFxManagerView : strange.extensions.mediation.impl.View
{
    public SoundFxManagerView()
    {
    }

    /// <summary>
    /// Wraps one AudioSource together with the settings it had at registration.
    /// </summary>
    private class SoundPlayer
    {
        private AudioSource audioSource;
        private SoundParameters defaultParameters;
        private bool playAsOneShot;

        public SoundPlayer(AudioSource audioSource, bool playAsOneShot)
        {
            this.audioSource = audioSource;
            this.playAsOneShot = playAsOneShot;
            // The defaults are captured once, at registration, and later edits to the source in
            // the scene are not reflected.
            defaultParameters = audioSource.GetSoundParameters();
        }

        public void PlayWithDefaultParameters()
        {
            PlayWithTheseParameters(defaultParameters);
        }

        public void PlayWithTheseParameters(SoundParameters soundParameters)
        {
            // Restoring the defaults first keeps a previous parameterized play from leaking into
            // this one. Only the fields set in soundParameters then override them.
            audioSource.ApplySoundParameters(defaultParameters);
            audioSource.ApplySoundParameters(soundParameters);

            if (playAsOneShot)
            {
                // A one-shot leaves clips already playing on the source running, whereas Play
                // restarts the source.
                audioSource.PlayOneShot(audioSource.clip);
            }
            else
            {
                audioSource.Play();
            }
        }

        public void Stop()
        {
            audioSource.Stop();
        }
    }

    [Inject]
    public ISoundFxModel soundFxModel { get; set; }

    /// <summary>
    /// Static, so the registry is shared by all instances and outlives any single view.
    /// </summary>
    private static readonly Dictionary<string, SoundPlayer> Players = new Dictionary<string, SoundPlayer>();

    public void init()
    {
    }

    public void PlaySound(string soundId)
    {
        // The id check runs before the volume check, so an unknown id throws even while effects
        // are muted.
        CheckSoundExists(soundId);

        if (soundFxModel.IsVolumeOn())
        {
            Players[soundId].PlayWithDefaultParameters();
        }
    }

    public void PlaySoundFxParameterized(string soundId, SoundParameters soundParameters)
    {
        CheckSoundExists(soundId);

        if (soundFxModel.IsVolumeOn())
        {
            Players[soundId].PlayWithTheseParameters(soundParameters);
        }
    }

    public void StopSound(string soundId)
    {
        CheckSoundExists(soundId);

        // Stopping ignores the volume state.
        Players[soundId].Stop();
    }

    private void CheckSoundExists(string soundId)
    {
        if (!Players.ContainsKey(soundId))
        {
            throw new SoundException($"SoundFx '{soundId}' not found! It can not be played.");
        }
    }

    /// <summary>
    /// Adding an id that is already present logs a warning, keeps the existing player and answers false.
    /// </summary>
    public static bool AddSoundFx(string soundId, AudioSource audioSource, bool playAsOneShot)
    {
        // Ids are compared case-sensitively, because the dictionary uses the default string
        // comparer.
        if (Players.ContainsKey(soundId))
        {
            Debug.LogWarning($"SoundFx '{soundId}' already added!");
            return false;
        }
        else
        {
            Players.Add(soundId, new SoundPlayer(audioSource, playAsOneShot));
            return true;
        }
    }

    public static void RemoveSoundFx(string soundId)
    {
        if (!Players.ContainsKey(soundId))
        {
            // A missing id only logs a warning; no exception is raised.
            Debug.LogWarning($"SoundFx '{soundId}' not found! It can not be removed.");
        }
        else
        {
            Players.Remove(soundId);
        }
    }
}
