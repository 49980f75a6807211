/*
 * Signal carrying the MovingNumeTO of a nume taken from the board.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class NumeMovedFromBoardToAddElemsSignal : Signal<MovingNumeTO> { }
