/*
 * Keeps the diamond buy buttons showing store prices. Awake sets prices at once. On spawn, if
 * store data is not yet downloaded this session, it waits for injection, listens for the store
 * answer and requests data, retrying until the answer succeeds. OnDisable stops pending waits and
 * detaches the listener.
 */
using ObreMex.SuperInvoke;
using strange.extensions.context.api;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class DiamondPanelView : View
{
    private const float TIME_4_RE_REQUEST = 0.1f;
    /// <summary>
    /// Tag for the scheduled injection-wait calls, so that OnDisable can kill them.
    /// </summary>
    private const string myRunTag = "fasdfagass";

    public DiamondBuyButtonBaseView[] buyButtons;
    public Text[] buttonPricesTexts;

    /// <summary>
    /// These flags let OnDisable remove the listener only while it is still attached.
    /// </summary>
    private bool listenerAdded;
    private bool listenerRemoved;

    [Inject]
    public RequestDataFromStoreDDDSignal requestDataFromStoreDDDSignal { get; set; }
    [Inject]
    public AnswerFromStoreReceivedDDDSignal answerFromStoreReceivedDDDSignal { get; set; }

    protected override void Awake()
    {
        base.Awake();

        SetPricesInAllButtons();
    }

    void OnSpawned()
    {
       if (!IAPPTransactionManager.DataFromStoreDownloadedInThisSession)
        {
            WaitInjsRequestDataAndSetPricesWhenReceived();
        }
       else
        {
        }
       
        // Refills prices whenever any text is still empty, whether or not a request was just
        // started.
        if(anyTextPriceIsEmpty())
        {
            SetPricesInAllButtons();
        }
    }    
    
    private void WaitInjsRequestDataAndSetPricesWhenReceived()
    {
        // Polls every 0.05 seconds until both signals are injected, in case OnSpawned runs before
        // injection.
        if(requestDataFromStoreDDDSignal == null || answerFromStoreReceivedDDDSignal == null)
        {
            SuperInvoke.Run(WaitInjsRequestDataAndSetPricesWhenReceived, .05f, myRunTag);
        }
        else
        {
            RequestData();
        }
    }
    
    private void RequestData()
    {
        // The listener is added before Dispatch, so an answer sent during the request is not
        // missed.
        listenerAdded = true;
        answerFromStoreReceivedDDDSignal.AddListener(SetPricesIfDataReceived);

        requestDataFromStoreDDDSignal.Dispatch();
    }    
    
    private void SetPricesIfDataReceived(bool dataReceived)
    {
        // On failure the listener stays attached and the request is sent again after
        // TIME_4_RE_REQUEST, which repeats until success.
        if(dataReceived)
        {
            listenerRemoved = true;
            answerFromStoreReceivedDDDSignal.RemoveListener(SetPricesIfDataReceived);
            SetPricesInAllButtons(); 
        }
        else
        {
            //re-request
            SuperInvoke.Run(() =>
            {
                requestDataFromStoreDDDSignal.Dispatch();
            }, TIME_4_RE_REQUEST);
        }
    }    
    
    private void SetPricesInAllButtons()
    {
        for (int i = 0; i < buyButtons.Length; i++)
        {
           buyButtons[i].SetPrice();
        }
    }

    private bool anyTextPriceIsEmpty()
    {
        bool result = false;
        // Stops at the first null or empty text; an empty array gives false.
        for (int i = 0; result == false && i < buttonPricesTexts.Length; i++)
        {
            if(string.IsNullOrEmpty(buttonPricesTexts[i].text))
            {
                result = true;
            }
        }
        return result;
    }

    void OnDisable()
    {
        ObreMex.SuperInvoke.SuperInvoke.Kill(myRunTag);
        if(listenerAdded && listenerRemoved == false)
        {
            answerFromStoreReceivedDDDSignal.RemoveListener(SetPricesIfDataReceived);
            listenerAdded = false;
            listenerRemoved = false;
        }
    }
}
