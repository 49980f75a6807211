using strange.framework.api;
using strange.extensions.signal.impl;
using strange.extensions.signal.api;

/// <summary>
/// Shared state for number tris and CNT effects: saved tapes, per-move counters and the growing CNT
/// jump increment.
/// </summary>
public class GNTModel : IAnyTripWithNumberModel, IGNTModel{

	private bool GNTisHappening;
	// il modello Ã¨ attivo quando qualcuno ha lanciato un CNT e quindi la numba generator ha cambiato nastro...
	// Ã¨ disattivo quando si resetta la numba generator e quindi quando si ritorna nello stato di partenza...
	private bool isActivated;
	// usato per la gestione dell'effetto... a noi interessa la quantitÃ   di CNT che avvengono contemporaneamente...
	// vedere esempio blank...
	private int cntHappenedInSingleMove;
	private int numberTripsHappenedInSingleMove;
	private INastro realNastro;
	private INastro fakeNastro;
	private INastro currentNGNastro;
	private int currentJumpVar;

	public GNTModel () : base() {
		GNTisHappening = false;
		isActivated = false;
		realNastro = new Nastro ();
		fakeNastro = new Nastro ();
		currentNGNastro = new Nastro ();
		// First CNT raises the top tape number by 3, the next by 4, and so on.
		currentJumpVar = 3;
	}

	#region IGNTModel implementation
	// il modello viene attivato ogni volta che viene trippato un numberTris o un CNT...
	public void activateIt () {
		this.isActivated = true;
	}
	//il modello viene disattivato quando finiscono gli effetti contemporanei...
	public void deactivateIt () {
		this.cntHappenedInSingleMove = 0;
		this.numberTripsHappenedInSingleMove = 0;
		this.isActivated = false;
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
	
	public void gntIsHappening_ON () {
		this.GNTisHappening = true;
	}
	
	public void gntIsHappening_OFF () {
		this.GNTisHappening = false;
	}

	public bool isGNTHappening () {
		return GNTisHappening;
	}
	#endregion

	#region IAnyTripWithNumberModel implementation

	public void IncrementNumberTripHappenedInSingleMove () {
		this.numberTripsHappenedInSingleMove++;
	}

	public int GetNumberTripHappenedInSingleMove () {
		return this.numberTripsHappenedInSingleMove;
	}

	public void IncrementCNTHappenedInSingleMove () {
		this.cntHappenedInSingleMove++;
	}

	public int GetCNTHappenedInSingleMove () {
		return this.cntHappenedInSingleMove;
	}

	/// <summary>
	/// True as soon as at least one CNT has been counted in the current move.
	/// </summary>
	public bool isTrippasticHappened () {
		bool trippasticHappened = false;
		if (this.cntHappenedInSingleMove > 0)
			trippasticHappened = true;
		return trippasticHappened;
	}
	#endregion

	#region IGNTModel implementation

	public void IncreaseCNTJumpVar ()
	{
		this.currentJumpVar++;
	}

	public int GetCNTJumpVar ()
	{
		return this.currentJumpVar;
	}
	#endregion
}
