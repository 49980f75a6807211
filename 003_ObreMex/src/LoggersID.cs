/// <summary>
/// Integer ids to hand to Logger, one constant per logging area; the values are not sequential, so
/// a new id has to be checked against every existing one to stay unique.
/// </summary>
public class LoggersID
{
	public const int FIREWORKS_LOGGER = 1;
	public const int TOM_LOGGER = 3;
	public const int COLLECT_FLOW_LOGGER= 444;
	public const int LEVEL_END_OPERATION_LOGGER = 7; 
	public const int SETTING_GENERATORS = 5;
	public const int MAGIC_BALLS_GENERATOR = 6;
	public const int IAP_LOGGER= 445;
	public const int LEVEL_PROGRESS_MODEL= 42; 
	public const int WALLER_LOG= 43;
	public const int MULTIPLIER_REWARDER= 44;
	public const int FLOW_LOGGER= 45;
	public const int FACEBOOK= 49;
	public const int SYNC_USER_DATA= 50;
	public const int SYNC_FB_FRIEND_PROGRESS= 51;
}
