// Stand-in for Prime31 Facebook (sign-in and dialogs): logs in the user the setting names (LocalFacebookService),
// else every login attempt ends in loginFailedEvent; the dialogs send at once, with no screen.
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
			LogIn(permissions);
		}

		public static void loginWithPublishPermissions(string[] permissions)
		{
			LogIn(permissions);
		}

		private static void LogIn(string[] permissions)
		{
			if (LocalFacebookService.LogIn(permissions))
				FacebookManager.RaiseSessionOpened();
			else
				FacebookManager.RaiseLoginFailed(new P31Error(-1, "Login cancelled: no Facebook user set (FB_USER)"));
		}

		public static bool isSessionValid()
		{
			return LocalFacebookService.IsSessionValid();
		}

		public static string getAccessToken()
		{
			return LocalFacebookService.AccessToken();
		}

		public static List<object> getSessionPermissions()
		{
			return LocalFacebookService.Permissions();
		}

		public static void logout()
		{
			LocalFacebookService.LogOut();
		}

		/// <summary>Sends the request to the recipients the content names (none named: the user picked nobody); no session, nothing.</summary>
		public static void showGameRequestDialog(FacebookGameRequestContent content)
		{
			if (content.recipients != null)
				LocalFacebookService.Send(content.data, content.message, content.recipients);
		}

		/// <summary>Invites the setting's friends who are not in the app yet; no session, nothing.</summary>
		public static void showAppInviteDialog(string appLinkUrl, string previewImageUrl)
		{
			LocalFacebookService.Send(null, appLinkUrl, LocalFacebookService.FriendsOutsideTheApp());
		}
	}
}
