/*
 * Command for moves running out; its Execute has no statements.
 */
using strange.extensions.command.impl;

public class MovesRunOutHappenedCommand : Command
{
    public override void Execute()
    {
    }
}
