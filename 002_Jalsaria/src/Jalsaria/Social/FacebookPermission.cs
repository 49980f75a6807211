/*
 * String constants for the two Facebook permissions this code names.
 */
namespace Jalsaria.Social
{
	public class FacebookPermission
	{
		public const string PublicProfile="public_profile";

		public const string UserFriends="user_friends";
	}
}
