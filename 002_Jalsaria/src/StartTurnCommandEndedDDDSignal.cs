using UnityEngine;
using strange.extensions.signal.impl;

//via tutti segnali Dispatchati dal comando StartTurnCommand
public class StartTurnCommandEndedDDDSignal : Signal {
}
