// Stand-in for the Unity engine: ILocalUser of the social platform (the game only names its namespace; nobody is signed in).
namespace UnityEngine.SocialPlatforms
{
	public interface ILocalUser
	{
	}
}
