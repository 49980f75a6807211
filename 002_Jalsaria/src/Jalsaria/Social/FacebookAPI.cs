using System;
using System.Collections.Generic;
using Prime31;

namespace Jalsaria.Social
{
    /// <summary>
    /// Question: What are the best practices for making FB API calls?
    /// <br/> <br/>
    /// Answer: You should implement a Session class that handles login, logout and
    /// access token retrieval. The user should log in before any API call is made,
    /// so you should check before any call if the session is valid by using the
    /// 'IsSessionValid' method. Finally, after any user action that will result
    /// in a change of username, profile picture and/or friends we should refresh the
    /// loged user data using 'FetchUserData'.
    /// <br/> <br/>
    /// Question: Where are the AppLinkUrl and imageUrl used in 'SendAppInvite()'?
    /// <br/> <br/>
    /// Answer: You should setup both the AppLinkUrl and the imageUrl in the
    /// facebook dev section, by selecting your app in 'https://developers.facebook.com'
    /// and navigating through: 'APPNAME -> App Links -> AppLinkHosts (TAB)'
    /// </summary>
    public class FacebookAPI
    {
        #region STATIC VARIABLES

        /// <summary>
        /// Target link for app invites; both this value and the invite image must also be
        /// configured in the app dashboard.
        /// </summary>
        private const string FbAppLink = "https://fb.me/YOUR_APP_LINK_ID";
        private const string FbInviteImageUrl = "http://www.studio.example/img/slides/slide1.jpg";

        /// <summary>
        /// Initialized to empty delegates so invoking them never throws when no caller has
        /// subscribed.
        /// </summary>
        private static event Action LoginSuccessful = () => { };
        private static event Action<string> LoginFailed = a => { };

        #endregion STATIC VARIABLES

        #region PUBLIC METHODS

        /// <summary>
        /// Initializes the facebook API.
        /// <br/><br/>
        /// Note: Needs to be called once during setup
        /// </summary>
        public static void Initialize()
        {
            // The plugin must be initialized before any listener is attached or any session query
            // is made.
            FacebookCombo.init();
            // Listeners are attached once here; calling Initialize twice would fire each login
            // handler twice.
            AddEventListener();
        }

        /// <summary>
        /// Initiates a login session requesting read access to the specified permissions.
        /// </summary>
        /// <param name="onSuccess">Called when access to permissions is granted</param>
        /// <param name="onFailure">Called when access to permissions is denied, gets parsed error as string</param>
        /// <param name="permissions">List of permissions to request</param>
        public static void LoginWithReadPermissions(Action onSuccess, Action<string> onFailure,
            params string[] permissions)
        {
            // Callbacks accumulate until the next session-opened or login-failed event, then both
            // lists are reset, so a single outcome reaches every pending caller.
            LoginSuccessful += onSuccess;
            LoginFailed += onFailure;
            // The outcome arrives later through the FacebookManager events, not as a return value.
            FacebookCombo.loginWithReadPermissions(permissions);
        }

        /// <summary>
        /// Initiates a login session requesting write access to the specified permissions.
        /// </summary>
        /// <param name="onSuccess">Called when access to permissions is granted</param>
        /// <param name="onFailure">Called when access to permissions is denied, gets parsed error as string</param>
        /// <param name="permissions">List of permissions to request</param>
        public static void LoginWithPublishPermissions(Action onSuccess, Action<string> onFailure,
            params string[] permissions)
        {
            // Shares the same pending callback lists as the read-permission login.
            LoginSuccessful += onSuccess;
            LoginFailed += onFailure;
            FacebookCombo.loginWithPublishPermissions(permissions);
        }

        /// <summary>
        /// Check whenever the current session is valid or not.
        /// <br/><br/>
        /// Note: Check on the sdk cached info, not on the server, see CheckSessionValidityOnServer()
        /// </summary>
        public static bool IsSessionValid()
        {
            // Answers from the SDK's cached session only and makes no network call.
            return FacebookCombo.isSessionValid();
        }

        /// <summary>
        /// Make an Api call to check whenever the current session is valid or not.        
        /// </summary>
        /// <param name="onComplete"></param>
        public static void CheckSessionValidityOnServer(Action<bool> onComplete)
        {
            // Used for checking access token authenticity. This method is not exposed by FacebookCombo
            Facebook.instance.checkSessionValidityOnServer(onComplete);
        }

        /// <summary>
        /// Gets the access token for the current session.
        /// </summary>
        public static string GetAccessToken()
        {
            return FacebookCombo.getAccessToken();
        }

        /// <summary>
        /// Gets a list of the active permissions in the current session.
        /// </summary>
        public static string[] GetSessionPermissions()
        {
            // The plugin returns an untyped list, so each entry is converted to a string.
            var fbSessionPermissions = FacebookCombo.getSessionPermissions();
            var resultSessionPermissions = new string[fbSessionPermissions.Count];

            for (int i = 0; i < fbSessionPermissions.Count; i++)
            {
                resultSessionPermissions[i] = fbSessionPermissions[i].ToString();
            }
            return resultSessionPermissions;
        }

        /// <summary>
        /// Closes current session.
        /// </summary>
        public static void Logout()
        {
            FacebookCombo.logout();
        }

        /// <summary>
        /// Invites app friends to use and/or install the app.
        /// </summary>
        public static void SendAppRequest(SendAppRequestData request)
        {
            // Recipients are passed through unchanged; this method does not check them for null or
            // emptiness.
            var content = new FacebookGameRequestContent()
            {
                title = request.Title,
                message = request.Message,
                data = request.Data,
                recipients = request.Recipients,
                // setting frictionlessRequestsEnabled to true allows you to send
                // app requests without showing the Dialog.
                frictionlessRequestsEnabled = true
            };
            FacebookCombo.showGameRequestDialog(content);
        }

        /// <summary>
        /// Invites app friends to use and/or install the app.
        /// <br/><br/>
        /// Note: Image and App link must be set from the facebook app dashboard
        /// </summary>
        public static void SendAppInvite()
        {
            // Uses the fixed link and image constants, so every invite looks the same.
            FacebookCombo.showAppInviteDialog(FbAppLink, FbInviteImageUrl);
        }

        /// <summary>
        /// Gets the logged user info.
        /// </summary>
        /// <param name="onSuccess">Parsed data is sent in the callback</param>
        /// <param name="onFailure">Parsing error is sent in the callback</param>
        public static void GetMe(Action<FacebookUser> onSuccess, Action<string> onFailure)
        {
            GetUser("me", onSuccess, onFailure);
        }

        /// <summary>
        /// Gets user info.
        /// </summary>
        /// <param name="id">Facebook user id</param>
        /// <param name="onSuccess">Parsed data is sent in the callback</param>
        /// <param name="onFailure">Parsing error is sent in the callback</param>
        public static void GetUser(string id, Action<FacebookUser> onSuccess, Action<string> onFailure)
        {
            // Asks for a 100-pixel-wide picture, matching the 100x100 texture that FbUser
            // allocates before downloading.
            var url = id + "?fields=id,name,first_name,last_name,picture.width(100)";
            Facebook.instance.graphRequest(url, (error, result) =>
            {
                if (error == null)
                {
                    // A null result from decoding is reported as a parse failure rather than
                    // passed on.
                    var d = Json.decode<FacebookUser>(result.ToString(), null);

                    if (d != null)
                    {
                        onSuccess(d);
                    }
                    else
                    {
                        onFailure("Parsing Error, check console for detail");
                    }

                }
                else
                {
                    onFailure(error);
                }
            });
        }

        /// <summary>
        /// Gets the login user friends that are using the app.
        /// </summary>
        /// <param name="onSuccess">Gets a list of the login user friends.</param>
        /// <param name="onFailure">Gets the error message.</param>
        public static void GetMyAppFriends(Action<List<FacebookUser>> onSuccess, Action<string> onFailure)
        {
            GetUserAppFriends("me", onSuccess, onFailure);
        }

        /// <summary>
        /// Gets the specified user friends that are using the app.
        /// </summary>
        /// <param name="id">Specified user Id.</param>
        /// <param name="onSuccess">Gets a list of the user's friends.</param>
        /// <param name="onError">Gets the error message.</param>
        public static void GetUserAppFriends(string id, Action<List<FacebookUser>> onSuccess, Action<string> onError)
        {
            // Only the first page is returned here; HandlePaging follows any further pages.
            var url = id + "/friends?fields=id,name,first_name,last_name,picture.width(100)";
            Facebook.instance.graphRequest(url, (error, result) =>
            {
                if (error == null)
                {
                    var d = Json.decode<GetFriendsData>(result.ToString(), null);
                    if (d != null)
                    {
                        // Runs only after a successful decode, so the first page is never null
                        // when paging starts.
                        HandlePaging(d, onSuccess, onError);
                    }
                    else
                    {
                        onError("Parsing Error, check console for detail");
                    }
                }
                else
                {
                    onError(error);
                }
            });
        }

        /// <summary>
        /// Gets app requests sent and received by the login user.
        /// </summary>
        public static void GetAppRequests(Action<List<AppRequest>> onSuccess, Action<string> onFailure)
        {
            // Returns a single page; paging is not followed, so later requests show up on a later
            // poll.
            Facebook.instance.graphRequest("me/apprequests?fields=id,message,data,created_time,from", (error, result) =>
            {
                if (error == null)
                {
                    var d = Json.decode<GetAppRequestsData>(result.ToString(), null);

                    if (d != null)
                    {
                        // d.data may be null if the response has no data field; callers check for
                        // null.
                        onSuccess(d.data);
                    }
                    else
                    {
                        onFailure("Parsing Error, check console for detail");
                    }

                }
                else
                {
                    onFailure(error);
                }
            });
        }

        /// <summary>
        /// Deletes an app request.
        /// </summary>
        public static void DeleteAppRequests(string id, Action onSuccess, Action<string> onFailure)
        {
            Facebook.instance.graphRequest(id, HTTPVerb.DELETE, (error, result) =>
            {
                if (error == null)
                {
                    onSuccess();
                }
                else
                {
                    onFailure(error);
                }
            });
        }

        /// <summary>
        /// Deletes a list of app requests.
        /// </summary>
        public static void DeleteAppRequests(string[] ids, Action onSuccess, Action<string> onFailure)
        {
            // All deletions are sent as one batch, so one callback covers the whole set.
            FacebookBatchRequest[] requests = new FacebookBatchRequest[ids.Length];
            for (int i = 0; i < ids.Length; i++)
            {
                requests[i] = new FacebookBatchRequest(ids[i], HTTPVerb.DELETE.ToString());
            }

            // Only the batch-level error is checked; a failure inside an individual sub-request
            // still reaches onSuccess.
            Facebook.instance.graphRequestBatch(requests, (error, result) =>
            {
                if (error == null)
                {
                    onSuccess();
                }
                else
                {
                    onFailure(error);
                }
            });
        }

        #endregion PUBLIC METHODS

        #region PRIVATE METHODS

        // Iterate through all app friends if the data is paged
        private static void HandlePaging(GetFriendsData user, Action<List<FacebookUser>> onSuccess, Action<string> onError)
        {
            // Stops when there is no next link; the accumulated list then goes to onSuccess
            // exactly once.
            if (user.paging != null && user.paging.next != null)
            {
                Facebook.instance.graphRequest(user.paging.next, (error, result) =>
                {
                    if (error == null)
                    {
                        var d = Json.decode<GetFriendsData>(result.ToString(), null);
                        if (d != null)
                        {
                            // Earlier pages are appended after the newly fetched page, so the
                            // final list is ordered with later pages first.
                            d.data.AddRange(user.data);
                            // Recursion depth equals the number of pages, and a failure on any
                            // page discards everything gathered so far.
                            HandlePaging(d, onSuccess, onError);
                        }
                        else
                        {
                            onError("Parsing Error, check console for detail");
                        }
                    }
                    else
                    {
                        onError(error);
                    }
                });
            }
            else
            {
                onSuccess(user.data);
            }
        }

        // Triggered when login is successfull
        private static void OnLoginSuccessful()
        {
            LoginSuccessful();
            // Resetting both events ensures callbacks from this attempt are never triggered by a
            // later login.
            LoginSuccessful = () => { };
            LoginFailed = a => { };
        }

        // Triggers when an error is encountered while logging in
        private static void OnLoginFailed(P31Error error)
        {
            // Produces a two-line message: the error code, then the message text.
            LoginFailed("Error code: " + error.code + '\n' + error.message);
            LoginSuccessful = () => { };
            LoginFailed = a => { };
        }

        private static void AddEventListener()
        {
            FacebookManager.sessionOpenedEvent += OnLoginSuccessful;
            FacebookManager.loginFailedEvent += OnLoginFailed;
        }

        /// <summary>
        /// Never called in the shown code, so the listeners stay attached for the lifetime of the
        /// app.
        /// </summary>
        private static void RemoveEventListener()
        {
            FacebookManager.sessionOpenedEvent -= OnLoginSuccessful;
            FacebookManager.loginFailedEvent -= OnLoginFailed;
        }
        #endregion PRIVATE METHODS
    }
}
