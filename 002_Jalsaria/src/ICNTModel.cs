public interface ICNTModel {
	void activateIt();
	void deactivateIt();
	bool isModelActivated();
	INastro getRealNastro();
	INastro getFakeNastro();
	INastro getCurrentNGNastro();
	void setRealNastro(INastro realNastro);
	void setFakeNastro(INastro fakeNastro);
	void saveCurrentNGNastro(INastro currentNGNastro);
	void IncreaseCNTJumpVar();
	int GetCNTJumpVar();
	void IncrementTripHappenedInSingleMove();
	int GetTripsHappenedInSingleMove();
	/// <summary>
	/// The number the gate nume climbs to in the CNT animation: the greatest number of the real tape.
	/// </summary>
	int getFinalNumberForCNTAnimation();
}
