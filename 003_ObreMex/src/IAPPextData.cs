/*
 * Holds one store product's display data keyed by its external id, and caches its formatted price
 * in DeepSaver under a per-product key in the diamondcacheregion region. The constructor that
 * takes an id restores the cached price, so a price can be shown before the store answers.
 * AddDownloadedData overwrites every field from a Prime31 product and AddFormattedPriceInEditor
 * sets the price by hand; both write the price back to the same cache key.
 */
using System;
using UnityEngine;
using Prime31;
using ObreMex.Persistence;

[Serializable]
public class IAPPextData
{
    #region Monetizer Gateway properties

    public IAPPextData()
	{
        this.IAPPextID = string.Empty;
        this.Title = string.Empty;
        this.Description = string.Empty;
        this.Price = string.Empty;
        this.FormattedPrice = string.Empty;
        this.CurrencyCode = string.Empty;
    }

    /// <summary>
    /// All text fields start empty except FormattedPrice, which comes from the cache or stays empty
    /// when nothing is stored.
    /// </summary>
    public IAPPextData( string IAPPextID)
    {
        this.IAPPextID = IAPPextID;
        this.Title = string.Empty;
        this.Description = string.Empty;
        this.Price = string.Empty;
        retrieveCachedValue4FormattedPrice(IAPPextID);

        this.CurrencyCode = string.Empty;
    }

    
    public string IAPPextID { get; set; }

    public string Title { get; set; }

    /// <summary>
    /// a longer description of the SKU that in real money applications would really not matter as much.
    /// </summary>
    /// <value>The desc.</value>
    public string Description { get; set; }

    public string Price { get; set; }

    public string FormattedPrice { get; set; }


    public string CurrencyCode { get; set; }


    #endregion


    /// <summary>
    /// The storage key is derived from the external id, so each product has its own cache slot.
    /// When Load fails, the out value is ignored and the price becomes empty.
    /// </summary>
    void retrieveCachedValue4FormattedPrice (string IAPPextID)
    {
        string priceRetrieved = string.Empty;

        string storageKey = IAPPSettingsBij.getDiamondStorageKeyFromIAPPextID(IAPPextID);
        if (DeepSaver.Load(out priceRetrieved, storageKey, "diamondcacheregion"))
        {
            FormattedPrice = priceRetrieved;
        } else {
            FormattedPrice = string.Empty;
        }
        
    }

    public void AddDownloadedData(string IAPPextID, IAPProduct p31IAPProduct)
    {
        
        this.Title = p31IAPProduct.title;
        this.Description = p31IAPProduct.description;
        this.Price = p31IAPProduct.price;
        // FormattedPrice copies the plain price string, so the two fields hold the same store
        // value, and that value is what gets cached.
        FormattedPrice = p31IAPProduct.price;

        
        this.CurrencyCode = p31IAPProduct.currencyCode;

        // The key comes from the IAPPextID parameter, not the property. The transaction manager
        // passes the entry's own id, so the two match on that path.
        string storageKey = IAPPSettingsBij.getDiamondStorageKeyFromIAPPextID(IAPPextID);
        DeepSaver.Save<string>(FormattedPrice, storageKey, "diamondcacheregion");

    }

    public void AddFormattedPriceInEditor(string formattedPriceInEditor)
    {
        FormattedPrice = formattedPriceInEditor;

        string storageKey = IAPPSettingsBij.getDiamondStorageKeyFromIAPPextID(this.IAPPextID);
        DeepSaver.Save<string>(FormattedPrice, storageKey, "diamondcacheregion");
    }

}
