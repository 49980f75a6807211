/*
 * Plays one background track at a time from a static table of AudioSources keyed by sound id,
 * which scene objects fill and empty through AddBgm and RemoveBgm. The table and the current track
 * are static, so every instance shares them and they outlive any one view. The injected model's
 * volume flag gates playback. The model's in-play state is set when a track starts and cleared
 * when it stops.
 */
using UnityEngine;
using System.Collections.Generic;
using strange.extensions.mediation.impl;

public class BgmManagerView : View
{

    private static readonly Dictionary<string, AudioSource> Bgms = new Dictionary<string, AudioSource>();

    [Inject]
    public IBgmModel bgmModel { get; set; }

    private static AudioSource inPlayBgm;

    public void init()
    {
    }

    public void PlayBgm(string soundId)
    {
        // An unknown id throws before the current track is touched, so the music already playing
        // keeps going.
        if (!Bgms.ContainsKey(soundId)) throw new SoundException(string.Format("Bgm '{0}' not found! It can not be played.", soundId));

        StopCurrentBgm();
        inPlayBgm = Bgms[soundId];

        // With volume off, the new source still becomes the current track without playing. A later
        // ResumeCurrentBgm can then start it once volume is back on.
        if (bgmModel.IsVolumeOn())
        {
            inPlayBgm.Play();
            bgmModel.SetInPlayState(true);
        }
    }

    public void StopCurrentBgm()
    {
        if (inPlayBgm != null)
        {
            inPlayBgm.Stop();
            bgmModel.SetInPlayState(false);
        }
    }

    public void ResumeCurrentBgm()
    {
        if (inPlayBgm != null && bgmModel.IsVolumeOn())
        {
            inPlayBgm.Play();
        }
    }

    public static bool AddBgm(string soundId, AudioSource audioSource)
    {
        // A duplicate id only logs a warning and answers false; the first registered source is kept.
        if (Bgms.ContainsKey(soundId))
        {
            Debug.LogWarning(string.Format("Bgm '{0}' already added!", soundId));
            return false;
        }
        else
        {
            Bgms.Add(soundId, audioSource);
            return true;
        }
    }

    public static void RemoveBgm(string soundId)
    {
        if (!Bgms.ContainsKey(soundId))
        {
            Debug.LogWarning(string.Format("Bgm '{0}' not found! It can not be removed.", soundId));
        }
        else
        {
            Bgms.Remove(soundId);
        }
    }

}
