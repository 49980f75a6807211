// Stand-in for Prime31 Facebook (sign-in): logs nobody in; every login attempt ends in loginFailedEvent.
using System.Collections.Generic;

namespace Prime31
{
	public static class FacebookCombo
	{
		public static void init()
		{
		}

		public static void loginWithReadPermissions(string[] permissions)
		{
			FacebookManager.RaiseLoginFailed(new P31Error(-1, "Login cancelled: no Facebook service"));
		}

		public static void loginWithPublishPermissions(string[] permissions)
		{
			FacebookManager.RaiseLoginFailed(new P31Error(-1, "Login cancelled: no Facebook service"));
		}

		public static bool isSessionValid()
		{
			return false;
		}

		public static string getAccessToken()
		{
			return string.Empty;
		}

		public static List<object> getSessionPermissions()
		{
			return new List<object>();
		}

		public static void logout()
		{
		}

		/// <summary>No session, so no dialog is shown and no request is sent.</summary>
		public static void showGameRequestDialog(FacebookGameRequestContent content)
		{
		}

		/// <summary>No session, so no dialog is shown and no invite is sent.</summary>
		public static void showAppInviteDialog(string appLinkUrl, string previewImageUrl)
		{
		}
	}
}
