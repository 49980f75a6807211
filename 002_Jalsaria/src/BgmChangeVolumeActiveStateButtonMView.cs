/*
 * Button view that raises the BGM volume toggle signal when tapped.
 */
using strange.extensions.mediation.impl;

public class BgmChangeVolumeActiveStateButtonMView : View, IButton
{
    public BgmChangeVolumeActiveStateButtonMView()
    {
    }

    [Inject]
    public BgmChangeVolumeActiveStateSignal bgmChangeVolumeActiveStateSignal { get; set; }

    public void onTap()
    {
        // The command that handles this signal flips the persisted BGM on/off state.
        bgmChangeVolumeActiveStateSignal.Dispatch();
    }
}
