/*
 * Applies the starting multiplier setup: the command writes each injected parameter's color and
 * factor into the multiplier matrix at the side it names. The signal declared below carries the
 * same array type.
 */
using strange.extensions.command.impl;
using strange.extensions.signal.impl;

public class SetInitialMultiplierStateCommand : Command
{

    [Inject]
    public IMultiplierParameter[] InitialMultiplierStateParameters { get; set; }

    [Inject]
    public IMatrixMultiplier matrixMultiplier { get; set; }

    public override void Execute()
    {
        // An entry naming an already set side overwrites the earlier values.
        foreach (var initialMultiplierStateParameter in InitialMultiplierStateParameters)
        {
            matrixMultiplier.setMultiplierColor((int)initialMultiplierStateParameter.Side, initialMultiplierStateParameter.Color);
            matrixMultiplier.setMultiplierFactor((int)initialMultiplierStateParameter.Side, initialMultiplierStateParameter.Factor);
        }
    }
}

public class SetInizialMultipleirStateSignal : Signal<IMultiplierParameter[]>
{

}
