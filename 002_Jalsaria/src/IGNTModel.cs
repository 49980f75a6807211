public interface IGNTModel {
	void activateIt();
	void deactivateIt();
	bool isModelActivated();
	INastro getRealNastro();
	INastro getFakeNastro();
	INastro getCurrentNGNastro();
	void setRealNastro(INastro realNastro);
	void setFakeNastro(INastro fakeNastro);
	void saveCurrentNGNastro(INastro currentNGNastro);
	void gntIsHappening_ON();
	void gntIsHappening_OFF();
	bool isGNTHappening();
	void IncrementNumberTripHappenedInSingleMove();
	int GetNumberTripHappenedInSingleMove();
	void IncrementCNTHappenedInSingleMove();
	int GetCNTHappenedInSingleMove();
	bool isTrippasticHappened();
	void IncreaseCNTJumpVar();
	int GetCNTJumpVar();
}
