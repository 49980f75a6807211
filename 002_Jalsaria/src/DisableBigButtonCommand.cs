/*
 * Dispatches the BigButtonG toggle with Disable at once, unlike the enable command's delayed
 * dispatch.
 */
using strange.extensions.command.impl;

public class DisableBigButtonCommand : Command {

  [Inject]
  public ToggleStateDDDSignal toggleStateDDDSignal { get; set; }

  public override void Execute() {
    toggleStateDDDSignal.Dispatch(GOToggleeName.BigButtonG,ToggleState.Disable);
  }
}
