/*
 * Toggle view whose togglee name is the sound-effect bar state.
 */
using strange.extensions.mediation.impl;

public class SoundFxDeactivationBarView : ToggleeView
{
    public SoundFxDeactivationBarView()
    {
    }

    public void init()
    {
        goToggleeName = GOToggleeName.SOUNDFXBARSTATE;
    }
}
