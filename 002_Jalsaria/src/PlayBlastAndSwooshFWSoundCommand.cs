/*
 * Plays a random fireworks swoosh at once at volume 0.2 to 0.3, then a random blast one second
 * later at volume 0.6 to 0.8, both through the parameterized sound signal. Each run chooses the
 * sound names and volumes afresh.
 */
using strange.extensions.command.impl;
using ObreMex;
using ObreMex.SuperInvoke;
using ObreMex.Utils.Random;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class PlayBlastAndSwooshFWSoundCommand: strange.extensions.command.impl.Command
{
/// <summary>
/// The names go to the sound signal unchanged, and adding one to either array adds it to the random
/// choice.
/// </summary>
private static readonly string[] blastTypes = new string[] { "FireworksBlast1", "FireworksBlast2", "FireworksBlast3", "FireworksBlast4", "FireworksBlast5"};
private static readonly string[] swooshTypes = new string[] { "FireworksSwoosh1", "FireworksSwoosh2", "FireworksSwoosh3", "FireworksSwoosh4"};
private const float MIN_VOLUME_SWOOSH = 0.2f;
private const float MAX_VOLUME_SWOOSH = 0.3f;

private const float MIN_VOLUME_BLAST = 0.6f;
private const float MAX_VOLUME_BLAST = 0.8f;

[Inject]
public PlaySoundFxParameterizedDDDSignal PlaySoundFxParameterizedDddSignal{ get; set; }

public override void Execute(){

     PlaySoundFxParameterizedDddSignal.Dispatch(RandomUtil.Choose<string>(swooshTypes), new SoundParameters().
                                                                                                   SetVolume(UnityEngine.Random.Range(MIN_VOLUME_SWOOSH, MAX_VOLUME_SWOOSH)));

     // The blast is scheduled through SuperInvoke, so it fires one second later even though
     // Execute has already returned.
     SuperInvoke.Run(delegate {
            PlaySoundFxParameterizedDddSignal.Dispatch(RandomUtil.Choose<string>(blastTypes), new SoundParameters().
            SetVolume(UnityEngine.Random.Range(MIN_VOLUME_BLAST, MAX_VOLUME_BLAST)));   
            }, 1.0f);

}

}
