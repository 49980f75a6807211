using strange.extensions.command.impl;

/// <summary>
///  Al termine di ogni changeSomething(), vengono eseguiti i TrisInfoTO verso i rispettivi aggiornatori
/// </summary>
public class UpdateGameTargetsStateAfterATrisCommand : Command
{
    [Inject] public TripInfoTO trisInfoOrlatoTO { get; set; }

    [Inject] public IGameTargets gameTargets { get; set; }

    public override void Execute()
    {
        // Gets a copy of the updaters registered by the target setters; each one is sent the same
        // match info.
        var targetsToUpdateState = this.gameTargets.GetTargetsToUpdateAfterATris();
        for (int i = 0; i < targetsToUpdateState.Length; i++)
        {
            targetsToUpdateState[i].Dispatch(this.trisInfoOrlatoTO);
        }
    }
}
