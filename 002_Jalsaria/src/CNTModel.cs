using strange.framework.api;
using strange.extensions.signal.impl;
using strange.extensions.signal.api;

/// <summary>
/// Keeps tape state and the jump increment for CNT effects; the counter is reset only by
/// deactivateIt.
/// </summary>
public class CNTModel : ICNTModel {

	private int currentJumpVar;
	private INastro realNastro;
	private INastro fakeNastro;
	private INastro currentNGNastro;
	// il modello Ã¨ attivo quando qualcuno ha lanciato un CNT e quindi la numba generator ha cambiato nastro...
	// Ã¨ disattivo quando si resetta la numba generator e quindi quando si ritorna nello stato di partenza...
	private bool isActivated;
	// usato per la gestione dell'effetto... a noi interessa la quantitÃ   di CNT che avvengono contemporaneamente...
	// vedere esempio blank...
	private int cntHappenedInSingleMove;

	public CNTModel():base ()
	{
		isActivated = false;
		// Starting jump increment; each IncreaseCNTJumpVar adds 1, so the second CNT adds 4.
		currentJumpVar = 3;
		// Each tape starts as a single -1 entry until a real one is saved.
		realNastro = new Nastro ();
		fakeNastro = new Nastro ();
		currentNGNastro = new Nastro ();
	}
	#region ICNTModel implementation

	public void activateIt () {
		this.isActivated = true;
	}
	public void deactivateIt () {
		// Clears the per-move count so the next move starts from zero.
		this.cntHappenedInSingleMove = 0;
		this.isActivated = false;
	}

	public bool isModelActivated () {
		return isActivated;
	}
	#endregion

	
	#region ICNT implementation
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

	/// <summary>
	/// Never reset here; it keeps growing across moves.
	/// </summary>
	public void IncreaseCNTJumpVar () {
		this.currentJumpVar++;
	}

	public int GetCNTJumpVar () {
		return this.currentJumpVar;
	}

	public int getFinalNumberForCNTAnimation () {
		return this.realNastro.getMaxNumberInSequence ();
	}
	#endregion
	#region IAnyTripModel implementation

	public void IncrementTripHappenedInSingleMove ()
	{
		this.cntHappenedInSingleMove++;
	}

	public int GetTripsHappenedInSingleMove ()
	{
		return this.cntHappenedInSingleMove;
	}
	#endregion
}
