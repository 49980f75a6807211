/*
 * View whose EnableMe and DisableMe switch its whole GameObject on or off, and whose onTap
 * dispatches BigButtonTappedDDDSignal with no arguments.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class BigButtonView : View, IButton {

  [Inject]
  public BigButtonTappedDDDSignal bigButtonTappedDddSignal{ get; set; }

  public void init() {
  }

  public void EnableMe() {
    gameObject.SetActive(true);
  }

  public void DisableMe() {
    gameObject.SetActive(false);
  }

  //IMPLEMENTATIONS
  public void onTap() {
    bigButtonTappedDddSignal.Dispatch();
  }


}
