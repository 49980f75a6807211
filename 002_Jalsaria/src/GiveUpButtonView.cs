/*
 * Tapping the give-up button reports the level as failed with a GAVE_UP result.
 */
using strange.extensions.mediation.impl;

public class GiveUpButtonView : View, IButton
{
    [Inject] public LevelFailedDCDSignal levelFailedDcdSignal { get; set; }

    public void onTap()
    {
        this.levelFailedDcdSignal.Dispatch(LevelPlayedResult.GAVE_UP);
    }
}
