using System;
using Jalsaria.Social;
using UnityEngine;

/// <summary>
/// Holds the static login state and the cached user and friends data.
/// </summary>
public class FbManager : MonoBehaviour
{
	private static readonly string[] Permissions = {"public_profile", "user_friends"};
	public static FbLoggedUser LoggedUser { get; private set; }
    
	/// <summary>
	/// Can be true before user data has been fetched; check UserDataFetched too when LoggedUser is
	/// needed.
	/// </summary>
	private static bool _isLogged = false;
	public static bool UserDataFetched = false;

	public static event Action OnUserLogout = () => { };
	
	/// <summary>
	/// It's FB's SDK responsibility to keep the session alive after application closing.
	/// <br/>
	/// As soon we start the app, we should do some simple checks to determine the validity
	/// of our saved session (if possible) and download FB data.
	/// <br/>
	/// If successful, we can avoid showing the login screen notifying the user that he's logged in automatically.
	/// </summary>
	private void Awake()
	{
		//Initialize the Facebook API and retrieve our current session (AccessToken).
		FacebookAPI.Initialize();
		
		/* Check whenever the SDK successfully loaded our previous facebook session.
		 * If we did, double-check the session validity on our server. In this case,
		 * an invalid session is due to a session reset on FB dev console, or any change
		 * in the permissions needed by the app inside FB dev console since our last login.
		 * If the session is valid retrieve the user data.
		 * 
		 * Note: IsSessionValid doesn't check the server, but whenever the user logged out from
		 *		 dev dashboard. For this reason we check with the server for further validity. */
		_isLogged = FacebookAPI.IsSessionValid();
		// On server failure nothing happens, and _isLogged keeps its cached value.
		FacebookAPI.CheckSessionValidityOnServer(result =>
		{
			if (result)
			{
				// A failed fetch keeps the current login state and raises no event.
				FetchUserData( () =>
				{
					_isLogged = true;
					FireUserDataFetchedEvent();
				}, error => // Couldn't get user data, keepin logged in softly
				{
				});
			}
		});
	}

	public static bool IsLogged()
	{
		return _isLogged;
	}
	
	/// <summary>
	/// Success is reported only after the user and friends data have been fetched.
	/// </summary>
	public static void Login(Action onSuccess, Action<string> onFailure)
	{
		FacebookAPI.LoginWithReadPermissions(
			/* onSuccess: After we confirm access to the permissions we fetch User data.
			 * Onfailure: We have 2 options, either make the error bubble up to the user through another callback
			 * or LogOut immediately. */
			() =>
		{
			FetchUserData(() =>
			{
				_isLogged = true;
				FireUserDataFetchedEvent();
				onSuccess();
			}, error =>
			{
				// A data-fetch failure logs out first, so state and listeners are reset before the
				// caller hears of the error.
				Logout();
				onFailure(error);
			});
		},
		// On login failure the error is bubbled up.
		onFailure,
		
		// Permissions -> "Access Rights"
		Permissions);
	}

	public static void Logout()
	{
		FacebookAPI.Logout();
		// Flags are cleared before OnUserLogout runs, so listeners already see the logged-out
		// state.
		_isLogged = false;
		UserDataFetched = false;
		OnUserLogout();
	}

	public static string GetSessionToken()
    {
	    return FacebookAPI.GetAccessToken();
    }
	
	#region Helper Methods
	
	/// <summary>
	/// Calls the 'FacebookAPI' retrieving the data of "friends" and "we" and instantiates
	/// the FB related classes 'FbLoggedUser (wich contains the friends list) and 'FbUser'
	/// </summary>
	/// <param name="onFailure">Invoked when there was an error retrieving the data</param>
	private static void FetchUserData(Action onComplete, Action<string> onFailure)
	{
		// Two requests run in sequence: the profile, then friends by that id. LoggedUser is
		// replaced only when both succeed.
		FacebookAPI.GetMe(loggedUser =>
		{
			FacebookAPI.GetUserAppFriends(loggedUser.id, fbFriends =>
			{
				LoggedUser = new FbLoggedUser(loggedUser, fbFriends);
				onComplete();
			}, onFailure);
		}, 
		error =>
		{
			onFailure(error);
		});
	}

	private static void FireUserDataFetchedEvent()
	{
		// Set before the event fires so handlers that check UserDataFetched see true.
		UserDataFetched = true;
		UserDataFetchComplete();
	}

	public static event Action UserDataFetchComplete = () => { };

	#endregion Helper Methods
}
