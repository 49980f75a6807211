/*
 * Connects BigButtonView to the enable and disable signals: OnRegister initialises the view and
 * subscribes both handlers, each signal then shows or hides the view's GameObject, and OnRemove
 * unsubscribes the same two handlers.
 */
using strange.extensions.mediation.api;
using strange.extensions.mediation.impl;

public class BigButtonMediator : Mediator {

  [Inject]
  public BigButtonView bigButtonView { get; set; }

  [Inject]
  public EnableBigButtonDCDSignal enableBigButtonDcdSignal { get; set; }

  [Inject]
  public DisableBigButtonDCDSignal disableBigButtonDcdSignal { get; set; }

  public override void OnRegister() {
    bigButtonView.init();
    enableBigButtonDcdSignal.AddListener(EnableButton);
    disableBigButtonDcdSignal.AddListener(DisableButton);
  }

  public override void OnRemove() {
    enableBigButtonDcdSignal.RemoveListener(EnableButton);
    disableBigButtonDcdSignal.RemoveListener(DisableButton);
  }

  private void EnableButton() {
    bigButtonView.EnableMe();
  }

  private void DisableButton() {
    bigButtonView.DisableMe();
  }
}
