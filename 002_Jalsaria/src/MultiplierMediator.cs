/*
 * Connects one MultiplierView to the factor, colour and reset signals. Every mediator receives
 * each dispatch, and a handler passes it on only when the payload's side equals the view's
 * sideMultiplier. init runs before the listeners are added, so the view has its Animator and
 * number creator before the first update arrives.
 */
using strange.extensions.mediation.impl;

/// <summary>
/// Mediator for <see cref="MultiplierView"/>.
/// </summary>
public class MultiplierMediator : Mediator {
    [Inject]
    public MultiplierView multiplierView { get; set; }

    [Inject]
    public MultiplierColorChangedDDDSignal multiplierColorChangedDDDSignal { get; set; }

    [Inject]
    public MultiplierFactorChangedDCDSignal multiplierFactorChangedDcdSignal { get; set; }

    [Inject]
    public MultiplierResettedDDDSignal multiplierResettedDDDSignal { get; set; }

    public override void OnRegister() {
        multiplierView.init();

        multiplierFactorChangedDcdSignal.AddListener(updateFactorVisually);
        multiplierColorChangedDDDSignal.AddListener(updateColor);
        multiplierResettedDDDSignal.AddListener(resetMultiplierVisually);
    }

    /// <summary>
    /// Listeners are removed so the signals stop calling into this view once the mediator goes
    /// away.
    /// </summary>
    public override void OnRemove() {
        multiplierFactorChangedDcdSignal.RemoveListener(updateFactorVisually);
        multiplierColorChangedDDDSignal.RemoveListener(updateColor);
        multiplierResettedDDDSignal.RemoveListener(resetMultiplierVisually);
    }

    /// <summary>
    /// Mediators whose view has a different side ignore the message.
    /// </summary>
    private bool amITheOne(int side) {
        if (multiplierView.sideMultiplier == side) {
            return true;
        }
        else {
            return false;
        }
    }

    private void updateColor(MultiplierInfoTO multiplierInfoTO) {
        if (amITheOne(multiplierInfoTO.Side)) {
            multiplierView.updateColorVisually(multiplierInfoTO.MColor);
        }
    }

    private void updateFactorVisually(MultiplierInfoTO multiplierInfoTO) {
        if (amITheOne(multiplierInfoTO.Side)) {
            multiplierView.updateFactorVisually(multiplierInfoTO.Factor);
        }
    }

    /// <summary>
    /// The reset signal carries only the side, not a full MultiplierInfoTO.
    /// </summary>
    private void resetMultiplierVisually(int side) {
        if (amITheOne(side)) {
            multiplierView.resetMultiplierVisually();
        }
    }
}
