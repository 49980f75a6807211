/// <summary>
/// Countdown in whole seconds until the next life is refilled.
/// </summary>
public interface ITimerLivesModel {

	void initialize (int maxSeconds);
	void initialize (int maxSeconds, int firstInitialCuntdownSecond);
	void start ();
	void reset ();
	void stop ();
	bool isActive ();
	int getCurrentSeconds ();
	void oneSecondTick ();
	string getCurrentTime ();

}
