/*
 * Command that adds its injected integer payload to the injected score counter when executed.
 */
using strange.extensions.command.impl;

public class AddPointsToScoreCounterCommand : Command
{
    [Inject]
    public IScoreCounter scoreCounter { get; set; }

    [Inject]
    public int addPointsToScoreCounterSignal { get; set; }

    public override void Execute()
    {
        scoreCounter.increaseScore(addPointsToScoreCounterSignal);
    }
}
