/// <summary>
/// A level's countdown in whole seconds, which can be set, started, paused, resumed, extended,
/// ticked down and asked whether time is over.
/// </summary>
public interface ITimeModel {
	void SetTimer(int secondsAvailable);
	void StartTimer();
	int GetInitialSecondsAmount();
	bool IsTimeOver();
	void decreaseTime();
	void AddSeconds(int secondsToAdd);
	bool IsCountDownInProgress();
	int getCurrentSeconds();
	void Resume();
	void Pause();
	void Dispose();
}
