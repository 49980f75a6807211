/*
 * Holds the boss the selfie is for and, only when the flow came from gameplay, the level progress
 * info; ResetModel clears both.
 */
using UnityEngine;

public class BraretraInfoModel: IBraretraInfoModel {
	
	private LevelPlayedProgressInfoTO _levelPlayedProgressInfo;
	
	public IDCharacters SelfieBoss
	{
		get;set;
	}
	
	public bool FlowComingFromGp
	{
		get;private set;
	}
	
	public LevelPlayedProgressInfoTO LevelPlayedProgressInfo
	{
		get
		{
			// Reading this before SetFlowComingFromGp, or after ResetModel, throws.
			if(!FlowComingFromGp)
				throw new System.InvalidOperationException();
			
			return _levelPlayedProgressInfo;
		}
	}
	
	public void ResetModel()
	{
		SelfieBoss = IDCharacters.NoneCharacter;
		FlowComingFromGp = false;
		_levelPlayedProgressInfo = null;
	}
	
	public void SetFlowComingFromGp(LevelPlayedProgressInfoTO levelPlayedProgressInfo)
	{
		FlowComingFromGp = true;
		_levelPlayedProgressInfo = levelPlayedProgressInfo;
		
	}
}
