/*
 * Signal dispatched when an attack ends with no unblocked nume reaching a living boss.
 */
using UnityEngine;
using strange.extensions.signal.impl;

public class AttackToBossEndedWithoutInflictDamageDDDSignal : Signal
{
	public AttackToBossEndedWithoutInflictDamageDDDSignal(){	}
}
