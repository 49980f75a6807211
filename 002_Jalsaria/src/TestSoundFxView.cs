/*
 * StrangeIoC view that receives both sound-effect play signals by injection and checks Space and X
 * key presses each frame in Update.
 */
using strange.extensions.mediation.impl;
using UnityEngine;

public class TestSoundFxView : View
{
    public TestSoundFxView()
    {
    }

    [Inject]
    public PlaySoundFxDDDSignal PlaySoundFxDddSignal { get; set; }

    [Inject]
    public PlaySoundFxParameterizedDDDSignal PlaySoundFxParameterizedDddSignal { get; set; }

    private void Update()
    {
        if (Input.GetKeyDown(KeyCode.Space))
        {
        }

        if (Input.GetKeyDown(KeyCode.X))
        {
        }
    }
}
