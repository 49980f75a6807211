/*
 * Opens an Android feedback form through a Java plugin class. It passes the app id constant and
 * the current Unity activity, read from UnityPlayer's static currentActivity field.
 */
using UnityEngine;

public class HockeyAppFeedbackForm : MonoBehaviour
{
    private const string ANDROID_APP_ID = "YOUR_HOCKEYAPP_APP_ID";


    public void Show()
    {
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject activity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaClass pluginClass = new AndroidJavaClass("net.hockeyapp.unity.HockeyUnityPlugin");
        pluginClass.CallStatic("startFeedbackForm", ANDROID_APP_ID, activity);
    }
}
