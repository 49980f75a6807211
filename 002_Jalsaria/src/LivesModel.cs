/*
 * Tracks the player's life count against a maximum read from the injected ILiftLivesModel and a
 * minimum of zero, persists it with DeepSaver and announces it through injected signals. Every
 * change goes through the CurrentLives setter, which saves, dispatches the new count, then
 * dispatches the full, not-full and empty state signals. sendInitialStateToView sends the same
 * signals without a change, and InitializeFromDisk restores the saved count.
 */
using UnityEngine;
using ObreMex.Persistence;

public class LivesModel : ITrippySerializable, ILivesModel
{
	const int MINIMUN_LIVES = 0;

	[Inject]
	public LivesQuantityUpdatedDDDSignal livesQuantityUpdatedDDDSignal { get; set; }

	[Inject]
	public LivesAreNowFullDdDSignal livesAreNowFullDdDSignal { get; set; }

	[Inject]
	public LivesAreNOTFullDdDSignal livesAreNOTFullDdDSignal { get; set; }
	
	[Inject]
	public LivesAreEmptyDCDSignal LivesAreEmptyDcdSignal { get; set; }

	[Inject]
	public ILiftLivesModel maxLivesModel { get; set; }


	int currentLives;

	public LivesModel()
	{
	}

	int CurrentLives
	{
		get
		{
			return currentLives;
		}
		set
		{
			// Assigning the same value does nothing, so there is no save and no signal. On a
			// change the order is save, then count, then state signals.
			if (currentLives != value)
			{
				currentLives = value;

				StoreChanges();

				livesQuantityUpdatedDDDSignal.Dispatch(CurrentLives);

				sendLivesStateSignals();
			}
		}
	}

	public void sendInitialStateToView()
	{
		livesQuantityUpdatedDDDSignal.Dispatch(CurrentLives);

		sendLivesStateSignals();
	}

	public void setLives(int value)
	{
		if (value > getMaxLives())
		{
			CurrentLives = getMaxLives();
		}
		else
		{
			CurrentLives = value;
		}
	}

	public void increaseLives()
	{
		if (!areLivesFull())
		{
			CurrentLives++;
		}
	}

	public void decreaseLives()
	{
		if (!areLivesEmpty())
		{
			CurrentLives--;
		}
	}

	public void refillLives()
	{
		CurrentLives = getMaxLives();
	}

	public int getMaxLives()
	{
		return maxLivesModel.GetCurrentMaxLives();
	}

	public int getCurrentLives()
	{
		return CurrentLives;
	}

	public bool areLivesEmpty()
	{
		return CurrentLives == MINIMUN_LIVES;
	}

	public bool areLivesFull()
	{
		return CurrentLives == getMaxLives();
	}

	void updateInViewAndFile()
	{
		livesQuantityUpdatedDDDSignal.Dispatch(CurrentLives);
	}

	void sendLivesStateSignals()
	{
		// Sends full or not-full, never both, and empty only together with not-full. With a
		// maximum of 5, a count of 5 sends full and a count of 0 sends not-full and empty. With a
		// maximum of 0, full wins and empty is not sent.
		if (areLivesFull())
		{
			livesAreNowFullDdDSignal.Dispatch();
		}
		else
		{
			livesAreNOTFullDdDSignal.Dispatch();
			
			if(areLivesEmpty())
			{
				LivesAreEmptyDcdSignal.Dispatch();
			}
		}
	}

	public void InitializeFromDisk()
	{
		int lastLives;

		// When nothing can be loaded, currentLives stays 0 and no signal is sent.
		bool couldLoad = DeepSaver.Load<int>(out lastLives, SAVER_TAG, REGION);

		if (couldLoad)
		{
			// Goes through the setter, so a loaded value that differs from the current one is
			// saved again and signalled. A negative value is then raised to zero with a second
			// save and signal round.
			CurrentLives = lastLives;
			
			if(CurrentLives < 0)
			{
				CurrentLives = MINIMUN_LIVES;
			}
		}
	}

	public void StoreChanges()
	{
		DeepSaver.Save<int>(CurrentLives, SAVER_TAG, REGION);
	}

	const string SAVER_TAG = "lives";
	const string REGION = "defaultregion";
	
	public LivesStateID getLivesState()
	{
		LivesStateID state = LivesStateID.IN_BETWEEN_FULL_AND_EMPTY_LIVES;
		
		if(areLivesFull())
		{
			state = LivesStateID.FULL_LIVES;
		}
		else if(areLivesEmpty())
		{
			state = LivesStateID.EMPTY_LIVES;
		}
		
		
		
		return state;
	}
}
