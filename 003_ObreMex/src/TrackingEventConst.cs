/*
 * Holds analytics event names and parameter keys as string constants, one nested class per event
 * with a Name and zero or more keys. Because these are const fields, their values are compiled
 * into each place that references them. Changing a string therefore changes the text callers use
 * only after they are rebuilt, while renaming an identifier leaves that text unchanged. Keys
 * repeat across events, such as Level number, Quantity and Error, so a key is unique only within
 * its own class.
 */
using UnityEngine;

public class TrackingEventConst
{
	/// <summary>
	/// This class has the largest key set. The MaxMult keys come in three numbered Factor and Color
	/// pairs, and each Factor key goes with the Color key of the same number.
	/// </summary>
	public class LevelPlayedEvent {
		public const string Name = "LevelPlayed";

		public const string LevelNumber = "Level number";
		
		public const string LevelStateToBePlayed = "Level state to be played";
		
		public const string LevelStateResult = "Level state result";
		
		public const string NumberOfBoostersUsed = "Boosters used";
		
		public const string ScorePreFw = "Score PreFireworks";
		
		public const string RemainingMoves = "Remaining Moves/Time";
		
		public const string ScoreReached = "Score reached";
		
		public const string StarsAchieved = "Stars achieved";
		
		public const string NumOfColorTrip = "Number of color trip";
		
		public const string NumOfNumberTrip = "Number of number trip";
		
		public const string NumOfTrippastic = "Number of Trippastic";
		
		public const string MaxMult1Factor = "Max multiplier 1 factor";
		
		public const string MaxMult1Color = "Max multiplier 1 color";
		
		public const string MaxMult2Factor = "Max multiplier 2 factor";
		
		public const string MaxMult2Color = "Max multiplier 2 color";
		
		public const string MaxMult3Factor = "Max multiplier 3 factor";
		
		public const string MaxMult3Color = "Max multiplier 3 color";
	}

	/// <summary>
	/// The event name has no spaces, like LevelPlayed and BoosterUsed, while most others contain
	/// spaces. Name strings are matched exactly as written.
	/// </summary>
	public class CtpPassed {
		public const string Name = "CtpPassed";

		public const string NewCtp = "Ctp Reached";
	}

	/// <summary>
	/// Reuses the Level number and Level state result strings of LevelPlayedEvent, so both events
	/// share those parameter names.
	/// </summary>
	public class BossLevelPlayed {
		public const string Name = "Boss level played";

		public const string LevelNumber = "Level number";
		
		public const string LevelStateResult = "Level state result";
		
		public const string RemainigLife = "Remaining life";
	}
	
	public class BoosterUsed{
		public const string Name = "BoosterUsed";

		public const string BoosterId = "Booster";

		public const string LevelNumber = "Level number";
	}
	
	/// <summary>
	/// STITBoughtEvent and STITGiftedEvent share the Stit and Quantity key strings; only the bought
	/// event adds Price and Currency.
	/// </summary>
	public class STITBoughtEvent {
		public const string Name = "Stit bought";
		
		public const string IdStit = "Stit";
		public const string Quantity = "Quantity";
		public const string Price = "Price";
		public const string Currency = "Currency";
	}
	
	public class STITGiftedEvent {
		public const string Name = "Stit gifted";
		
		public const string IdStit = "Stit";
		public const string Quantity = "Quantity";
	}
	
	public class ShareSelfieEvent {
		public const string Name = "Selfie share";
		
		public const string Character = "ID Character";
		
	}
	
	public class WatchVideoEvent{
		public const string Name = "Watch video";

		public const string Reward = "Reward";

		public const string VideoWatched = "Whatched?";
	}
	
	public class SelfieDoneEvent{
		public const string Name = "Selfie done";

		public const string BossSelfie = "Id selfie";
	}
	
	public class DiamondPurchaseEvent{
		public const string Name = "Diamonds purchase";

		public const string Quantity = "Quantity";
	}
	
	/// <summary>
	/// This class, SendLifeEvent and AskLifeEvent define a Name and no parameter keys.
	/// </summary>
	public class EmptyLivesEvent{
		public const string Name = "Empty lives";
	}
	
	public class AskForReview{
		public const string Name = "Ask for review";

		public const string PlayerChoice = "Player choice";
	}
	
	/// <summary>
	/// The three data-failure events define the same Error key and differ only in Name.
	/// </summary>
	public class FetchUserDataFailed{
		public const string Name = "Fetch user data failed";

		public const string Error = "Error";
	}
	
	public class PushUserDataFailed{
		public const string Name = "Push user data failed";

		public const string Error = "Error";
	}
	
	public class FetchUserFriendsDataFailed{
		public const string Name = "Fetch user friends data failed";
		
		public const string Error = "Error";
	}
	
	public class SendLifeEvent{
		public const string Name = "Send life";
	}	
		
	public class AskLifeEvent{
		public const string Name = "Ask life";
	}
	
	public class FirstFacebookLogin{
		public const string Name = "First Fb login";

		public const string Ctp = "Current level to play";
	}
		
	public class FacebookLoginFailed{
		public const string Name = "Facebook login failed";

		public const string ErrorMessage = "Error message";
	}
	
	public class TrippyWheelSpinEvent{
		public const string Name = "Trippy Wheel spin";
		
		public const string Gift = "Gift";
	}
}
