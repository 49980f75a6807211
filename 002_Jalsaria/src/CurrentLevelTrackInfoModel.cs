/*
 * Tracks per-level counters and the highest multiplier reached on each of three sides.
 * PostCostruct must run first through [PostConstruct], because MultiplierChanged indexes that
 * array by Side.
 */
using System;

public class CurrentLevelTrackInfoModel : ICurrentLevelTrackInfoModel
{

	public CurrentLevelTrackInfoModel()
	{
	
	}

	public int NumberOfBoosterUsed {
		get;
		set;
	}

	public int NumberOfTrippastic {
		get;
		set;
	}

	public int NumberOfNumberTrip {
		get;
		set;
	}

	public int NumberOfColorTrip {
		get;
		set;
	}

	public int RemainingMoves {
		get;
		set;
	}

	public int PreFwScore {
		get;
		set;
	}

	public MultiplierInfoTO[] MaxMultiplierReached {
		get;
		set;
	}

	[PostConstruct]
	public void PostCostruct()
	{
		MaxMultiplierReached = new MultiplierInfoTO[3];
		for(int i = 0 ; i < MaxMultiplierReached.Length ; i++)
		{
			MaxMultiplierReached[i] = new MultiplierInfoTO(i, GameColors.NO_COLOR, 1);
		}
	}

	/// <summary>
	/// Keeps the new entry only when CompareTo ranks it above the stored one; Side must be 0, 1 or
	/// 2.
	/// </summary>
	public void MultiplierChanged(MultiplierInfoTO newMulti)
	{
		if(newMulti.CompareTo(MaxMultiplierReached[newMulti.Side]) > 0)
		{
			MaxMultiplierReached[newMulti.Side] = newMulti;
		}
	}
}
