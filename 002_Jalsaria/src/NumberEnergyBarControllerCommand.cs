using strange.extensions.command.impl;

/// <summary>
/// Retained while the number bar's view lives: every number trip (a CNT is one too) fills the bar,
/// a move with no trip drains it. Full turns the power on, which shrinks the number generator's
/// tape; empty turns it off and grows the tape back.
/// </summary>
public class NumberEnergyBarControllerCommand : Command {

	[Inject] public INumberEnergyBar numberEnergyBar { get; set; }

	[Inject] public ThisIsNumberTripDDDSignal thisIsNumberTripDDDSignal { get; set; }
	[Inject] public ThisIsCNTDDDSignal thisIsCNTDDDSignal { get; set; }
	[Inject] public NoTrisHappenedDDDSignal noTrisHappenedDDDSignal { get; set; }

	[Inject] public NumberEnergyBarFulledDDDSignal numberEnergyBarFulledDDDSignal { get; set; }
	[Inject] public NumberEnergyBarEmptyDDDSignal numberEnergyBarEmptyDDDSignal { get; set; }
	[Inject] public NumberEnergyBarMediatorRemovedDDDSignal numberEnergyBarMediatorRemovedDDDSignal { get; set; }

	[Inject] public ModifyNGCauseofEBNWasActivatedSignal modifyNGCauseofEBNWasActivatedSignal { get; set; }
	[Inject] public ModifyNGCauseofEBNWasDeactivatedSignal modifyNGCauseofEBNWasDeactivatedSignal { get; set; }

	[Inject] public PlaySoundFxDDDSignal playSoundFxDDDSignal { get; set; }

	public override void Execute () {
		thisIsNumberTripDDDSignal.AddListener (OnNumberTrip);
		thisIsCNTDDDSignal.AddListener (OnNumberTrip);
		noTrisHappenedDDDSignal.AddListener (OnNoTrip);
		numberEnergyBarFulledDDDSignal.AddListener (OnBarFull);
		numberEnergyBarEmptyDDDSignal.AddListener (OnBarEmpty);
		numberEnergyBarMediatorRemovedDDDSignal.AddListener (Dispose);
		// Kept alive until the bar's mediator is removed.
		Retain ();
	}

	private void OnNumberTrip (TripInfoTO tripInfoTO) {
		numberEnergyBar.IncreaseEnergy ();
	}

	/// <summary>
	/// An empty bar is left alone, so the empty signal is not sent again on every bad move.
	/// </summary>
	private void OnNoTrip () {
		if (numberEnergyBar.ThereIsSomeEnergy ()) {
			numberEnergyBar.DecreaseEnergy ();
		}
	}

	/// <summary>
	/// A trip on a bar already full sends full again; the tape is shrunk only once per activation.
	/// </summary>
	private void OnBarFull () {
		if (numberEnergyBar.IsPowerActive ()) {
			return;
		}
		numberEnergyBar.ActivePower ();
		modifyNGCauseofEBNWasActivatedSignal.Dispatch ();
		playSoundFxDDDSignal.Dispatch (SoundIDs.GP.EnergyBars.NumberEnergyBarActivated);
	}

	private void OnBarEmpty () {
		if (!numberEnergyBar.IsPowerActive ()) {
			return;
		}
		numberEnergyBar.DeactivePower ();
		modifyNGCauseofEBNWasDeactivatedSignal.Dispatch ();
		playSoundFxDDDSignal.Dispatch (SoundIDs.GP.EnergyBars.NumberEnergyBarDeactivated);
	}

	private void Dispose () {
		thisIsNumberTripDDDSignal.RemoveListener (OnNumberTrip);
		thisIsCNTDDDSignal.RemoveListener (OnNumberTrip);
		noTrisHappenedDDDSignal.RemoveListener (OnNoTrip);
		numberEnergyBarFulledDDDSignal.RemoveListener (OnBarFull);
		numberEnergyBarEmptyDDDSignal.RemoveListener (OnBarEmpty);
		numberEnergyBarMediatorRemovedDDDSignal.RemoveListener (Dispose);
		Release ();
	}
}
