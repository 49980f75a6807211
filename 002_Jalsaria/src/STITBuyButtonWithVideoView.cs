/*
 * Resolves its STIT from its own GameObject name at Start and, on tap, requests it through the
 * rewarded-video purchase signal. It starts listening for the gifted signal only after a tap. It
 * stops listening on the first gifted event or on disable, whichever comes first. The gifted
 * handler then asks its ancestors to exit or re-enables the button.
 */
using System;
using strange.extensions.mediation.impl;
using UnityEngine;
using UnityEngine.UI;

public class STITBuyButtonWithVideoView : View
    {

		const string BUY_BUTTONS_SUFFIX = "_BuyButtonWithVideoGO";
		private ISTIT stit;
		private Button myButton;
		public bool exitWhenPurchased = true;
		private string NAME_METHOD_TO_EXIT_WHEN_PURHASED = "exitFromScene";
		private bool isStitPurchasedSignalListened = false;

        #region INJECTS
		[Inject]
		public ISTITBijector stitBijector { get; set; }
		[Inject]
		public PurchaseSTITWithRewardedVideoSignal purchaseStitWithRewardedVideoSignal { get; set; }
		[Inject]
		public STITGiftedDDDSignal stitGiftedDddSignal{ get; set; }

        #endregion

		protected override void Awake ()
		{
			base.Awake ();
			myButton = GetComponent<Button> ();
		}

		protected override void Start ()
		{
			base.Start ();
			GetStitFromGOname ();
		}

		public void onTap()
		{
			// The flag keeps repeated taps from adding the same listener twice.
			if (!isStitPurchasedSignalListened) {
				ListenStitPurchasedSignal ();
			}
			// The button stays disabled until a gifted event or OnDisable turns it back on, which
			// blocks a second request while one is pending.
			myButton.enabled = false;
			// The cast throws InvalidCastException if the resolved STIT does not implement
			// IGiftable.
			purchaseStitWithRewardedVideoSignal.Dispatch((IGiftable)stit);
		}

		public void OnDisable()
		{
			myButton.enabled = true;
			if (isStitPurchasedSignalListened) {
				UnListenStitPurchasedSignal ();
			}
		}
			
		private void StitGifted(IDStit idStit)
		{
			// The gifted ID is not compared, so any gifted STIT ends this button's wait.
			if (isStitPurchasedSignalListened) {
				UnListenStitPurchasedSignal ();
			}
			if (exitWhenPurchased) {
				SendMessageUpwards (NAME_METHOD_TO_EXIT_WHEN_PURHASED);
			} else {
				myButton.enabled = true;
			}
		}

		private void GetStitFromGOname ()
		{
			// For example, "STIT_DICE_1_BuyButtonWithVideoGO" gives "STIT_DICE_1". A name without
			// the suffix makes IndexOf return -1, and Substring then throws.
			string stitName = name.Substring (0, name.IndexOf (BUY_BUTTONS_SUFFIX));
			stit = stitBijector.GetStitByName (stitName);
		}


		private void ListenStitPurchasedSignal ()
		{
			stitGiftedDddSignal.AddListener (StitGifted);
			isStitPurchasedSignalListened = true;
		}

		private void UnListenStitPurchasedSignal ()
		{
			stitGiftedDddSignal.RemoveListener (StitGifted);
			isStitPurchasedSignalListened = false;
		}
    }
