/*
 * Starts the store's in-app purchase system and asks for product data once it is ready. If startup
 * fails, it retries on each connection-state update until one attempt succeeds. The store's answer
 * is passed on through a signal.
 */
using strange.extensions.mediation.impl;

using UnityEngine;



public class IAPPInitializerView : View {

	/// <summary>
	/// Tracks whether reTryInit is attached to the connection delegate. This stops it being added
	/// twice or removed when it was never added.
	/// </summary>
	private bool previouslySubscribedToReTry = false;

	[Inject] public AnswerFromStoreReceivedDDDSignal 	answerFromStoreReceivedDDDSignal 	{ get; set; }
	
	public void Initialize() {
		IAPPTransactionManager.Initialize(new System.Action<IAPInitializationResult>(onIAPPInitialized));
	}


	private void onIAPPInitialized(IAPInitializationResult inititializationResult) {
		if (inititializationResult.IsSucceded ) {
			subscribtionToReTry(false);
			RequestExtDataFromStore();
		} else {
			subscribtionToReTry(true);
		}
		
	}
	
	public void RequestExtDataFromStore() {
		IAPPTransactionManager.RequestIAPPexternalDataFromStore(new System.Action<bool>(onIAPPExtDataDownloaded));
	}
	
	
	/// <summary>
	/// The dispatch is skipped while the signal has not been injected.
	/// </summary>
	private void onIAPPExtDataDownloaded(bool tableUpdated) {
		if (this.answerFromStoreReceivedDDDSignal != null) {
			answerFromStoreReceivedDDDSignal.Dispatch(tableUpdated);
		}
	}


	/// <summary>
	/// The reachability flag is ignored. Every connection-state update triggers a new attempt,
	/// including updates that report no connection.
	/// </summary>
	private void reTryInit(bool internetReachabilityStatus) {
		IAPPTransactionManager.Initialize(new System.Action<IAPInitializationResult>(onIAPPInitialized));
	}
	
	
	/// <summary>
	/// Passing true attaches the retry handler once. Passing false detaches it, but only if it was
	/// attached.
	/// </summary>
	private void subscribtionToReTry(bool subscribeToReTryNow) {
		if (!previouslySubscribedToReTry && subscribeToReTryNow) {
			ObreMex.Utils.Networking.InternetCheckerRawWWW.Delegate4ConnectionStateUpdated += reTryInit;
			previouslySubscribedToReTry = true;
		}
		if (previouslySubscribedToReTry && !subscribeToReTryNow) {
			ObreMex.Utils.Networking.InternetCheckerRawWWW.Delegate4ConnectionStateUpdated -= reTryInit;
			previouslySubscribedToReTry = false;
		}
			
	}

}
