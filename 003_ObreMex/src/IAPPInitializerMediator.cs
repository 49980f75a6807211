using strange.extensions.signal.impl;
using strange.extensions.command.impl;
using strange.extensions.mediation.impl;

public class IAPPInitializerMediator : Mediator
{
    public IAPPInitializerMediator()
    {
    
    }

    [Inject]
    public IAPPInitializerView iappInitializerView { get; set; }

    [Inject]
    public RequestDataFromStoreDDDSignal requestDataFromStoreDDDSignal { get; set; }

    // when all binding are done (view entered scene hierarchy and ready to init himself and register listener)
    public override void OnRegister()
    {
       
        //view to mediator comunications: globbal signal normally
        requestDataFromStoreDDDSignal.AddListener(requestExtDataFromStore); 

        // The listener is added before Initialize, so a store request dispatched while the view
        // initializes still reaches it.
        iappInitializerView.Initialize();
    }

    /// <summary>
    /// Must undo everything OnRegister added, otherwise the signal keeps calling into a removed
    /// view.
    /// </summary>
    public override void OnRemove()
    {
       
        requestDataFromStoreDDDSignal.RemoveListener(requestExtDataFromStore); //obbligatorio sempre !!!!

    }

    private void requestExtDataFromStore()
    {
     iappInitializerView.RequestExtDataFromStore();
    }

}
