using strange.framework.api;
using strange.extensions.signal.impl;
using strange.extensions.signal.api;

/// <summary>
/// Holds tapes and the per-move count for number tris effects.
/// </summary>
public class NumberTripModel : INumberTripModel {

	// il modello Ã¨ attivo quando qualcuno ha lanciato un CNT e quindi la numba generator ha cambiato nastro...
	// Ã¨ disattivo quando si resetta la numba generator e quindi quando si ritorna nello stato di partenza...
	private bool isActivated;
	// usato per la gestione dell'effetto... a noi interessa la quantitÃ   di numberTris che avvengono contemporaneamente...
	// vedere esempio blank...
	private int numberTripsHappenedInSingleMove;
	private INastro realNastro;
	private INastro fakeNastro;
	private INastro currentNGNastro;

	public NumberTripModel () : base () {
		isActivated = false;
		realNastro = new Nastro ();
		fakeNastro = new Nastro ();
		currentNGNastro = new Nastro ();
	}

	#region IAnyTripWithNumberModel implementation
	// il modello viene attivato ogni volta che viene trippato un numberTris o un CNT...
	public void activateIt () {
		isActivated = true;
	}
	//il modello viene disattivato quando finiscono gli effetti contemporanei...
	public void deactivateIt () {
		// Clears the count so effects of the next move are counted from zero.
		numberTripsHappenedInSingleMove = 0;
		isActivated = false;
	}

	public bool isModelActivated () {
		return isActivated;
	}

	public INastro getRealNastro () {
		return realNastro;
	}

	public INastro getFakeNastro () {
		return fakeNastro;
	}

	public INastro getCurrentNGNastro () {
		return currentNGNastro;
	}

	public void setRealNastro (INastro realNastro) {
		this.realNastro = realNastro;
	}

	public void setFakeNastro (INastro fakeNastro) {
		this.fakeNastro = fakeNastro;
	}

	public void saveCurrentNGNastro (INastro currentNGNastro) {
		this.currentNGNastro = currentNGNastro;
	}

	public void IncrementTripHappenedInSingleMove () {
		this.numberTripsHappenedInSingleMove++;
	}

	public int GetTripsHappenedInSingleMove () {
		return this.numberTripsHappenedInSingleMove;
	}
	#endregion
	
}
