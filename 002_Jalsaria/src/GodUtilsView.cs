/*
 * Groups debug actions for a developer panel. It can free unused assets, force garbage collection,
 * trigger a deliberate index crash and call Play Games sign-in. It can also swap the internet
 * checker's two test addresses between the right and wrong pairs, add generated life messages to
 * the message center and force a user-data sync.
 */
using strange.extensions.mediation.impl;
using UnityEngine;
using Prime31;
using ObreMex.Utils.Networking;
using System;

public class GodUtilsView : View
{
    [Inject]
    public IMessageCenter messageCenter { get; set; }

    [Inject]
    public SyncUserDataNowDDDSignal syncUserDataNowDddSignal { get; set; }
    
    /// <summary>
    /// Static, so every instance and both message methods share one id counter.
    /// </summary>
    private static int messagesIdsCount;
    /// <summary>
    /// Looked up lazily with FindObjectOfType on the first toggle, then reused.
    /// </summary>
    private InternetCheckerRawWWW internetChecker;

    private string ADDRESS_RIGHT_1 = "https://www.baidu.com";
    private string ADDRESS_RIGHT_2 = "https://google.com";
    private string ADDRESS_WRONG_1 = "https://www.baidufakmdsa.com";
    private string ADDRESS_WRONG_2 = "https://googlefkasdfe.com";

    public UnityEngine.UI.Text textSites;
    /// <summary>
    /// Records which address pair is installed; it starts true, so the first toggle installs the
    /// wrong pair and labels the text Wrong Sites.
    /// </summary>
    private bool siteAreNowRight = true;

    public void unloadUnusedAssets()
    {
        Resources.UnloadUnusedAssets();
    }

    public void garbageCollect()
    {
        System.GC.Collect();
    }

    public void MakeMeCrash()
    {
        int[] array = new int[2];
        // Index 3 lies past the two-element array, so this line throws IndexOutOfRangeException.
        Debug.Log(array[3]);
    }

    public void TestReviewRequest()
    {
    }

    public void GPGSAuthenticate()
    {
        PlayGameServices.enableDebugLog( true );
        PlayGameServices.authenticate();
    }

    public void GPGSIsSignedIn()
    {
        Debug.Log("is signed in? " + PlayGameServices.isSignedIn());
    }

    public void GPGSSignOut()
    {
        PlayGameServices.signOut();
    }

    public void toggleSiteWrongRight()
    {
        if (internetChecker == null)
        {
            internetChecker = FindObjectOfType<InternetCheckerRawWWW>();
        }

        if (siteAreNowRight)
        {
            internetChecker.TEST_ADDRESS_SITE1 = ADDRESS_WRONG_1;
            internetChecker.TEST_ADDRESS_SITE2 = ADDRESS_WRONG_2;
            textSites.text = "Wrong Sites";
            siteAreNowRight = false;
        }
        else
        {
            internetChecker.TEST_ADDRESS_SITE1 = ADDRESS_RIGHT_1;
            internetChecker.TEST_ADDRESS_SITE2 = ADDRESS_RIGHT_2;
            textSites.text = "Right Sites";
            siteAreNowRight = true;
        }
    }

    public void GameCenterReset()
    {
    }

    public void ReceivedLifeMessage()
    {
        // Example: with the counter at 0 the id is id0 and the sender is named Alex0; the counter
        // then becomes 1, so the next message of either kind gets id1.
        var messageID = ("id" + messagesIdsCount);
        FbUser sender = new FbUser(messageID, "Alex" + messagesIdsCount, "Sample", "Alex Sample", new Texture2D(50, 50));
        
        messagesIdsCount += 1;
        // The timestamp is DateTime.Now as text, formatted by the current culture.
        messageCenter.AddMessage(new FbReceivedLifeMessage(messageID, DateTime.Now.ToString(), sender));
    }

    public void RequestedLifeMessage()
    {
        var messageID = ("id" + messagesIdsCount);
        FbUser sender = new FbUser(messageID, "Alex" + messagesIdsCount, "Sample", "Alex Sample", new Texture2D(50, 50));
        
        messagesIdsCount += 1;
        // Same id scheme as ReceivedLifeMessage, but it adds a requested-life message instead.
        messageCenter.AddMessage(new FbRequestedLifeMessage(messageID, DateTime.Now.ToString(), sender));
    }

    public void SyncDataNow()
    {
        Debug.Log("God panel: force sync");
        syncUserDataNowDddSignal.Dispatch();
    }
}
