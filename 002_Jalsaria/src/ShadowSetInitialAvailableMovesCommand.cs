/*
 * Passes the injected int from its signal to the moves model's setInitialMoves, which starts the
 * level's move count.
 */
using strange.extensions.command.impl;

public class ShadowSetInitialAvailableMovesCommand : Command {

    [Inject]
	public int initialLevelMoves { get; set; }

	[Inject]
	public IMovesCounterModel movesCounter { get; set; }

	public override void Execute (){
		movesCounter.setInitialMoves(initialLevelMoves);
    }
}
