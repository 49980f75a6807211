/// <summary>
/// A lives counter that can be set, stepped up and down or refilled. It reports max and current
/// lives, empty and full checks and a state id, and can send its initial state to the view.
/// </summary>
public interface ILivesModel  {

    void sendInitialStateToView();

    void setLives (int value);
    void increaseLives ();
    void decreaseLives ();
    void refillLives ();
    int getMaxLives ();
    int getCurrentLives ();
    bool areLivesEmpty ();
    bool areLivesFull ();
    LivesStateID getLivesState ();

}
