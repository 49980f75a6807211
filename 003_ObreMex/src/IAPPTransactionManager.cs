/*
 * Static wrapper around the Prime31 IAP plugin that turns its events and callbacks into
 * caller-supplied handlers for initialization, product-data download and consumable purchase. Each
 * public method stores its handler in a static field, and the plugin callback later invokes it.
 * Only one pending handler per operation is kept, so a second call replaces the first. Initialize
 * must run first, because it loads the external ids that the product-data request sends.
 */
using System;
using System.Collections.Generic;
using Prime31;
using UnityEngine;



/// <summary>
/// In-App PURCHASE  
/// </summary>
public static class IAPPTransactionManager
{
    /// <summary>
    /// Each field holds only the latest handler passed in and stays null until the matching public
    /// method runs.
    /// </summary>
    private static Action<IAPInitializationResult> onInitializationCompletedMethod;
    private static Action<bool> onRequestCompletedMethod;
    private static Action<IAPPPurchaseResult> iappPurchasedResultMethod;


    /// <summary>
    /// Set by the product-data callback: true only when the plugin returned a non-null list, false
    /// otherwise.
    /// </summary>
    public static bool DataFromStoreDownloadedInThisSession;
    static string[] IAPPextIDs = null; // serve perche' va assegnato da obj esterno
    static string productIDToPurchase;

    static TestAndTuneDebugView testAndTuneDebugView;

    public static void Initialize(Action <IAPInitializationResult> initializationCompleded)
    {
        onInitializationCompletedMethod = initializationCompleded;

        IAPPextIDs = IAPPSettingsBij.GetAllIAPPextIDs();
        // Both billing events end in the stored initialization handler: the supported event
        // reports true with a fixed message, and the not-supported event reports false with the
        // plugin's message.
        Prime31.GoogleIABManager.billingSupportedEvent += IAPPInitialized;
        Prime31.GoogleIABManager.billingNotSupportedEvent += androidBillingNotSupported;

        Prime31.IAP.init("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
        
    }

    static void IAPPInitialized()
    {
        onInitializationCompletedMethod(new IAPInitializationResult(true, "IAPP Supported"));
    }

    static void IAPPNotInitialized()
    {
        onInitializationCompletedMethod(new IAPInitializationResult(false, "IAPP Supported"));
    }

    static void androidBillingNotSupported(string message)
    {
        onInitializationCompletedMethod(new IAPInitializationResult(false, message));
    }

    public static void RequestIAPPexternalDataFromStore(Action <bool> onRequestCompleted)
    {
        onRequestCompletedMethod = onRequestCompleted;
        // The same id array is passed for both platform lists, and it is null unless Initialize
        // has run first.
        Prime31.IAP.requestProductData(IAPPextIDs, IAPPextIDs, onRequestedDataExecuted_iOSAndroid);
    }


    /// <summary>
    /// For each settings entry, the first downloaded product with the same external id fills that
    /// entry and caches its price. Downloaded products with no matching entry are ignored, and
    /// entries with no match keep their old data. Example: entries A and B with products B and C
    /// update only B, yet the flag still becomes true.
    /// </summary>
    private static void onRequestedDataExecuted_iOSAndroid(List<Prime31.IAPProduct> ListDownloadedDatas)
    {
        if (ListDownloadedDatas != null) {
            foreach (var iappData in IAPPSettingsBij.IAPPInfoTable)
            {
                foreach (var p31IappData in ListDownloadedDatas)
                {
                    if (iappData.Value.IAPPextID == p31IappData.productId)
                    {
                        iappData.Value.AddDownloadedData(iappData.Value.IAPPextID, p31IappData);
                        break;
                    }
                }
            }

            DataFromStoreDownloadedInThisSession = true;
        } else
        {
            DataFromStoreDownloadedInThisSession = false;
        }
        
        // The handler runs whether data arrived or not, and it receives the flag that was just
        // set.
        onRequestCompleted();
    }

    private static void onRequestCompleted()
    {      
      onRequestCompletedMethod(DataFromStoreDownloadedInThisSession);
    }

    public static void PurchaseProduct(IAPPinID iappInternalID, Action<IAPPPurchaseResult> purchaseResultHandler)
    {
        iappPurchasedResultMethod = purchaseResultHandler;
        string IAPPextIDToBuy = IAPPSettingsBij.GetIAPPextID(iappInternalID); //dictionary table

        // Buys the product as a consumable; the stored handler later gets the plugin's success
        // flag and message wrapped in an IAPPPurchaseResult.
        Prime31.IAP.purchaseConsumableProduct(IAPPextIDToBuy, onProductPurchased_iOSAndroid);
    }

    private static void onProductPurchased_iOSAndroid(bool isSucceded, string message)
    {
        iappPurchasedResultMethod(new IAPPPurchaseResult(isSucceded, message));
    }


}
