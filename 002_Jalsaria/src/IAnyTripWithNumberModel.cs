/// <summary>
/// Declares a model with an on/off activation flag and three INastro slots (real, fake and current
/// NG) that are set and read in pairs. It also holds a GNT on/off flag, per-move counters for
/// number trips and CNT, a Trippastic query and a CNT jump counter.
/// </summary>
public interface IAnyTripWithNumberModel {

    void activateIt ();
    void deactivateIt ();
    bool isModelActivated ();

    INastro getRealNastro ();
    INastro getFakeNastro ();
    INastro getCurrentNGNastro ();

    void setRealNastro (INastro realNastro);
    void setFakeNastro (INastro fakeNastro);
    void saveCurrentNGNastro (INastro currentNGNastro);

    void gntIsHappening_ON ();
    void gntIsHappening_OFF ();
    bool isGNTHappening ();
    void IncrementNumberTripHappenedInSingleMove();
    int GetNumberTripHappenedInSingleMove();

    void IncrementCNTHappenedInSingleMove();
    int GetCNTHappenedInSingleMove();
    bool isTrippasticHappened ();

	void IncreaseCNTJumpVar ();
	int GetCNTJumpVar ();

}
