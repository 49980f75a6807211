/// <summary>
/// Trip state with an activation flag, a real, a fake and a current NG tape, and a count of trips
/// in one move. Its members are those of ICNTModel without the jump counter or the final animation
/// number.
/// </summary>
public interface INumberTripModel {
	void activateIt();
	void deactivateIt();
	bool isModelActivated();
	INastro getRealNastro();
	INastro getFakeNastro();
	INastro getCurrentNGNastro();
	void setRealNastro(INastro realNastro);
	void setFakeNastro(INastro fakeNastro);
	void saveCurrentNGNastro(INastro currentNGNastro);
	void IncrementTripHappenedInSingleMove();
	int GetTripsHappenedInSingleMove();
}
