/*
 * Dispatches the BigButtonG Enable toggle through SuperInvoke.Run after a 0.1 delay, not during
 * Execute.
 */
using ObreMex.SuperInvoke;
using strange.extensions.command.impl;

public class EnableBigButtonCommand : Command {

  [Inject]
  public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

  public override void Execute() {
    SuperInvoke.Run(() => {
      toggleStateDDDSignal.Dispatch(GOToggleeName.BigButtonG, ToggleState.Enable);
    }, 0.1f);
  }
}
