/// <summary>
/// Per-box freeze counter. freeze sets an exact move count, while increaseMovesToBeFreezed adds to
/// it. Each decrease takes off one move and clears the frozen flag when the count reaches zero.
/// Example: increaseMovesToBeFreezed(3) from zero needs three decreases to unfreeze. Adding zero
/// sets the flag with a count of 0, which decreases leave frozen until unFreeze is called.
/// </summary>
public class FreezeStateModel
{
	
	bool freezeState;
	int movesToBeFreezed;
	
	public FreezeStateModel ()
	{
		this.freezeState = false;
		this.movesToBeFreezed = 0;
	}
	
	public FreezeStateModel (bool freezeState, int movesToBefreezed)
	{
		this.freezeState = freezeState;
		this.movesToBeFreezed = movesToBefreezed;
	}
	
	public void freeze(int moves)
	{
		this.freezeState = true;
		this.movesToBeFreezed = moves;
	}
	
	public void unFreeze()
	{
		this.freezeState = false;
		this.movesToBeFreezed = 0;
	}
	
	
	public void decreaseMovesToBeFreezed()
	{
		if (this.movesToBeFreezed > 0)
		{
			this.movesToBeFreezed -= 1;
			if (this.movesToBeFreezed == 0)
			{
				this.freezeState = false;
			}
		}
	}
	
	public void increaseMovesToBeFreezed(int movesToAdd)
	{
		this.freezeState = true;
		this.movesToBeFreezed += movesToAdd;
	}
	
	public bool isFreezed()
	{
		return this.freezeState;
	}
	
	public int getMovesToBeFreezed()
	{
		return this.movesToBeFreezed;
	}
}
