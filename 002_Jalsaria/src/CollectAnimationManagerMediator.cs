/*
 * Connects CollectAnimationManagerView to ExecuteCollectAnimationDDDSignal. On registration it
 * calls the view's Init and starts listening, forwarding each CollectionInfo list to the view.
 * OnRemove detaches the listener.
 */
using strange.extensions.mediation.impl;
using System.Collections.Generic;

public class CollectAnimationManagerMediator : Mediator {

    [Inject]
    public CollectAnimationManagerView collectAnimationManagerView { get; set; }

    [Inject]
    public ExecuteCollectAnimationDDDSignal executeCollectAnimationDddSignal { get; set; }

    public override void OnRegister() {
        collectAnimationManagerView.Init();
        executeCollectAnimationDddSignal.AddListener(ExecuteCollectAnimation);
    }

    public override void OnRemove() {
        executeCollectAnimationDddSignal.RemoveListener(ExecuteCollectAnimation);
    }

    void ExecuteCollectAnimation(List<CollectionInfo> collectionInfo) {
        collectAnimationManagerView.ExecuteCollectAnimation(collectionInfo);
    }

}
