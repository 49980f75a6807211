/*
 * Badge view that asks to be wired up by dispatching a signal with itself once per enable cycle.
 * It announces each disable through ExitFromScene so the listening command can unhook.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class MessagesNotificationPutterView : View, IExitFromSceneNotifier {

	public GameObject notificationGO;

	public Text notificationText;

	private bool areInjectsArrived = false;

	private bool signalDispatched = false;

	[Inject]
	public MessagesNotificationPutterSignal messagesNotificationPutterSignal { get; set; }

	public event Action ExitFromScene = delegate{};

    /// <summary>
    /// Dispatches after base.Awake so the injected signal is available; signalDispatched then stops
    /// the first OnEnable from dispatching a second time.
    /// </summary>
    protected override void Awake() {
		base.Awake();
		areInjectsArrived = true;
		messagesNotificationPutterSignal.Dispatch(this);
		signalDispatched = true;
    }

    private void OnEnable(){
    	if(areInjectsArrived && !signalDispatched){
    		messagesNotificationPutterSignal.Dispatch(this);
    	}
    }

    /// <summary>
    /// Clearing the flag lets the next OnEnable dispatch again.
    /// </summary>
    private void OnDisable() {
        signalDispatched = false;
    	this.ExitFromScene();
    }

    /// <summary>
    /// A positive count shows the badge with its number, so 3 shows "3"; zero or less hides it.
    /// </summary>
    public void SetNotifacation(int numberOfMessages){
    	if (numberOfMessages > 0){
    		notificationGO.SetActive(true);
			notificationText.text = numberOfMessages.ToString();
    	} else {
			notificationGO.SetActive(false);
    	}
	}
}
