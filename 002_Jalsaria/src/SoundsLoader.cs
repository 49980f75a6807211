/*
 * Registers the sounds found under this GameObject when it wakes and unregisters them when it is
 * destroyed. A SoundFx child goes to SoundFxManagerView, and any other SoundIdentifierGO, such as
 * Bgm, goes to BgmManagerView. Each is keyed by its GameObject name. The lists record only the ids
 * this loader managed to add.
 */
using System.Collections.Generic;
using UnityEngine;

public class SoundsLoader : MonoBehaviour
{
    private readonly List<string> soundFxIds = new List<string>();
    private readonly List<string> bgmIds = new List<string>();

    public SoundsLoader()
    {
    }

    private void Awake()
    {
        // With the default overload, components on inactive children are skipped and the loader's
        // own GameObject is included.
        var soundGOList = GetComponentsInChildren<SoundIdentifierGO>();

        if ( soundGOList == null)
        {
            throw new SoundException($"Nobody sound found in the loader '{name}'");
        }

        for (var i = 0; i < soundGOList.Length; i++)
        {
            var sound = soundGOList[i];
            // Each sound GameObject must carry its own AudioSource, and one that lacks it stops
            // the loading with SoundException.
            var sourceAudio = sound.GetComponent<AudioSource>();

            if (sourceAudio == null)
            {
                throw new SoundException($"No AudioSource found in the sound GO '{sound.name}'");
            }

            // SoundFx is matched here; every other marker type falls to the BGM branch.
            if (sound is SoundFx)
            {
                bool playAsOneShot = (sound as SoundFx).PlayAsOneShot;
                // Ids are recorded only when the add was accepted, so destroying this loader
                // leaves the entry another loader registered.
                if (SoundFxManagerView.AddSoundFx(sound.name, sourceAudio, playAsOneShot))
                {
                    soundFxIds.Add(sound.name);
                }
            }
            else
            {
                if (BgmManagerView.AddBgm(sound.name, sourceAudio))
                {
                    bgmIds.Add(sound.name);
                }
            }
        }
    }

    private void OnDestroy()
    {
        // Removes only the ids this loader added, in the order they were added.
        for (var i = 0; i < soundFxIds.Count; i++)
        {
            var id = soundFxIds[i];
            SoundFxManagerView.RemoveSoundFx(id);
        }

        for (var i = 0; i < bgmIds.Count; i++)
        {
            var id = bgmIds[i];
            BgmManagerView.RemoveBgm(id);
        }
    }
}
