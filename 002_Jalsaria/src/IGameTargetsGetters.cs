/*
 * The read side of level targets: active target checkers, signals to update after a tris,
 * level-type queries, the score goal, third-type targets, the gameplay mode and the character.
 */
using System.Collections.Generic;
using strange.extensions.signal.impl;

public interface IGameTargetsGetters {

    ITargetChecker[] GetActiveTargetCheckers ();
    Signal<TripInfoTO>[] GetTargetsToUpdateAfterATris ();

	bool IsMovesLevel();
    int GetInitialLevelMoves();
    bool IsBossLevel();
    bool IsTimeLevel();
    bool isScoreLevel();
    int getScoreToAchieve();
    bool IsCollectionLevel();
    bool isThirdTypeTargetSetted();
    List<ThirdTypeTarget> GetThirdTypeTargetsSetted();

	GameplayMode getGPMode ();
	IDCharacters getIDChar ();
}
