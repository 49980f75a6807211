/*
 * Toggle view whose togglee name is the BGM bar state.
 */
using strange.extensions.mediation.impl;

public class BgmDeactivationBarView : ToggleeView
{
    public BgmDeactivationBarView()
    {
    }

    public void init()
    {
        goToggleeName = GOToggleeName.BGMBARSTATE;
    }
}
