using strange.extensions.command.impl;
using ObreMex.Utils.Random;

/// <summary>
/// Retained while the colour bar's view lives: every colour trip (a CNT is one too) fills the bar,
/// a move with no trip drains it. Full turns the power on, which takes one colour out of the
/// colour generator; empty turns it off and puts the initial colours back.
/// </summary>
public class ColorEnergyBarControllerCommand : Command {

	[Inject] public IColorEnergyBar colorEnergyBar { get; set; }
	[Inject] public IColorGenerator colorGenerator { get; set; }

	[Inject] public ThisIsColorTripDDDSignal thisIsColorTripDDDSignal { get; set; }
	[Inject] public ThisIsCNTDDDSignal thisIsCNTDDDSignal { get; set; }
	[Inject] public NoTrisHappenedDDDSignal noTrisHappenedDDDSignal { get; set; }

	[Inject] public ColorEnergyBarFulledDDDSignal colorEnergyBarFulledDDDSignal { get; set; }
	[Inject] public ColorEnergyBarEmptyDDDSignal colorEnergyBarEmptyDDDSignal { get; set; }
	[Inject] public ColorEnergyBarMediatorRemovedDDDSignal colorEnergyBarMediatorRemovedDDDSignal { get; set; }

	[Inject] public PlaySoundFxDDDSignal playSoundFxDDDSignal { get; set; }

	public override void Execute () {
		thisIsColorTripDDDSignal.AddListener (OnColorTrip);
		thisIsCNTDDDSignal.AddListener (OnColorTrip);
		noTrisHappenedDDDSignal.AddListener (OnNoTrip);
		colorEnergyBarFulledDDDSignal.AddListener (OnBarFull);
		colorEnergyBarEmptyDDDSignal.AddListener (OnBarEmpty);
		colorEnergyBarMediatorRemovedDDDSignal.AddListener (Dispose);
		// Kept alive until the bar's mediator is removed.
		Retain ();
	}

	private void OnColorTrip (TripInfoTO tripInfoTO) {
		colorEnergyBar.IncreaseEnergy ();
	}

	/// <summary>
	/// An empty bar is left alone, so the empty signal is not sent again on every bad move.
	/// </summary>
	private void OnNoTrip () {
		if (colorEnergyBar.ThereIsSomeEnergy ()) {
			colorEnergyBar.DecreaseEnergy ();
		}
	}

	/// <summary>
	/// A trip on a bar already full sends full again; the power is switched on only once.
	/// </summary>
	private void OnBarFull () {
		if (colorEnergyBar.IsPowerActive ()) {
			return;
		}
		colorEnergyBar.ActivePower ();
		// At least one colour always stays in play.
		if (colorGenerator.getNumberOfColors () > 1) {
			colorGenerator.togliUnColore (RandomUtil.Choose<GameColors> (colorGenerator.GetCurrentPlayingColors ()));
		}
		playSoundFxDDDSignal.Dispatch (SoundIDs.GP.EnergyBars.ColorEnergyBarActivated);
	}

	private void OnBarEmpty () {
		if (!colorEnergyBar.IsPowerActive ()) {
			return;
		}
		colorEnergyBar.DeactivePower ();
		colorGenerator.ripristinaColoriIniziali ();
		playSoundFxDDDSignal.Dispatch (SoundIDs.GP.EnergyBars.ColorEnergyBarDeactivated);
	}

	private void Dispose () {
		thisIsColorTripDDDSignal.RemoveListener (OnColorTrip);
		thisIsCNTDDDSignal.RemoveListener (OnColorTrip);
		noTrisHappenedDDDSignal.RemoveListener (OnNoTrip);
		colorEnergyBarFulledDDDSignal.RemoveListener (OnBarFull);
		colorEnergyBarEmptyDDDSignal.RemoveListener (OnBarEmpty);
		colorEnergyBarMediatorRemovedDDDSignal.RemoveListener (Dispose);
		Release ();
	}
}
