/*
 * Carries a nume's move between GameObjects: where it starts and arrives, the nume moved, its
 * moving state, the starting mediator and where the move came from. It only stores values; each
 * property is a plain getter and setter over its backing field.
 */
using UnityEngine;

public class MovingNumeTO
{
	GameObject startingGO;
	GameObject arrivingGO;
	GameObject numeTransferredGO;
	NumeMovingStates numeMovingState;
	FullNumeMediator startingFullNumeMediator;
	MoveOrigin moveOrigin;

    /// <summary>
    /// A new instance describes a move from the shop, and its GameObjects and mediator stay null
    /// until the caller sets them.
    /// </summary>
    public MovingNumeTO()
    {
        startingGO = null;
        arrivingGO = null;
        numeTransferredGO = null;
        moveOrigin = MoveOrigin.FromShop;
        NumeMovingState = NumeMovingStates.MOVING_FROM_SHOP;
        StartingFullNumeMediator = null;
    }

	public GameObject StartingGO {
		get {
			return this.startingGO;
		}
		set {
			startingGO = value;
		}
	}
	
	public GameObject ArrivingGO {
		get {
			return this.arrivingGO;
		}
		set {
			arrivingGO = value;
		}
	}
	
	public GameObject NumeTransferredGO {
		get {
			return this.numeTransferredGO;
		}
		set {
			numeTransferredGO = value;
		}
	}

	public NumeMovingStates NumeMovingState {
		get {
			return this.numeMovingState;
		}
		set {
			numeMovingState = value;
		}
	}

	/// <summary>
	/// Null for shop moves unless a caller supplies the mediator of the nume at the start.
	/// </summary>
	public FullNumeMediator StartingFullNumeMediator {
		get {
			return this.startingFullNumeMediator;
		}
		set {
			startingFullNumeMediator = value;
		}
	}

	public MoveOrigin MoveOrigin {
		get {
			return this.moveOrigin;
		}
		set {
			moveOrigin = value;
		}
	}
}
