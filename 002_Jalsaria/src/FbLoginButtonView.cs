/*
 * Login button that dispatches the login signal on tap. Whenever it is enabled, it shows one of
 * two child variants depending on whether the first-login gift was already granted.
 */
using UnityEngine;
using strange.extensions.mediation.impl;

public class FbLoginButtonView : View, IButton
{
    /// <summary>
    /// Child indices under this transform: 0 is the with-gift variant and 1 is the no-gift variant.
    /// </summary>
    private const int WGiftStateFicoOrder = 0;
    private const int NoGiftStateFicoOrder = 1;

    private GameObject wGiftStateGo;
    private GameObject noGiftStateGo;

    public FbLoginButtonView() { }


    [Inject]
    public FbLoginSignal fbLoginSignal { get; set; }


    protected override void Awake()
    {
        wGiftStateGo = transform.GetChild(WGiftStateFicoOrder).gameObject;
        noGiftStateGo = transform.GetChild(NoGiftStateFicoOrder).gameObject;
    }

    void OnEnable()
    {
        bool gift;
        // The no-gift variant shows only when the saved flag loads and is true; a missing value or
        // false shows the gift.
        if (ObreMex.Persistence.DeepSaver.Load<bool>(out gift, "firstlogingiftgranted", "fbregion") && gift)
        {
            EnableNoGiftState();
        }
        else
        {
            EnableWithGiftState();
        }
    }
    
    public void onTap()
    {
        fbLoginSignal.Dispatch();
    }

    void EnableWithGiftState()
    {
        wGiftStateGo.SetActive(true);
        noGiftStateGo.SetActive(false);
    }

    void EnableNoGiftState()
    {
        noGiftStateGo.SetActive(true);
        wGiftStateGo.SetActive(false);
    }
}
