using UnityEngine;
using strange.extensions.signal.impl;

//in this class you have the signal that start the board game
public class StartTurnDCDSignal : Signal {
}
