using strange.extensions.mediation.impl;
using UnityEngine.UI;
using UnityEngine;
using strange.extensions.signal.impl;

using System;

/// <summary>
/// Put this script to any button GO, to let this button purchasing the STIT with the same name of the GO (this it's a way to spare classes and keep always an order.)
/// </summary>
public class STITBuyButtonView : View, IButton
    {

		private Action onItemPurhcased;
		protected IPurchasable stit;
		private string stitName;
		private bool firstSpawnDone;
		private Button myButton;
		public bool exitWhenPurchased = true;
		private string NAME_METHOD_TO_EXIT_WHEN_PURHASED = "exitFromScene";

        #region INJECTS
		[Inject]
		public PurchaseSTITSignal purchaseSTITSignal{get;set;}
		[Inject]
		public ISTITBijector stitBijector{ get; set; }
		[Inject]
		public STITPurchasedDDDSignal stitPurchasedDDDSignal{ get; set; }
        #endregion

		protected override void Awake ()
		{
			base.Awake ();
			myButton = GetComponent<Button> ();
		}

		/// <summary>
		/// The first subscription happens in Start, so the flag avoids subscribing twice on the
		/// first enable.
		/// </summary>
		public void OnEnable()
		{
			if (firstSpawnDone) {
				stitPurchasedDDDSignal.AddListener(stitPurchased);
			}
			myButton.enabled = true;
		}

		/// <summary>
		/// Unsubscribes while hidden so a purchase elsewhere does not trigger this button.
		/// </summary>
		public void OnDisable()
		{
			if (firstSpawnDone) {
				stitPurchasedDDDSignal.RemoveListener(stitPurchased);
			}
			myButton.enabled = true;
		}

		protected override void Start ()
		{
			base.Start ();

			if (!firstSpawnDone) {
				stitPurchasedDDDSignal.AddListener (stitPurchased);
				firstSpawnDone = true;
			}
			setPriceFromGOName();
		}

		public void setOnItemPurchased(Action onItemPurhcased)
		{
			this.onItemPurhcased = onItemPurhcased;
		}

		/// <summary>
		/// The GameObject name minus "_BuyButtonGO" must be a valid IDStit name, and an
		/// IFatherBuyButtonVisualPriceSetter must sit on the same object.
		/// </summary>
		protected virtual void setPriceFromGOName ()
		{
			stitName = gameObject.name;
			stit = stitBijector.GetSTITByNameSuffixTrim(stitName,"_BuyButtonGO");
			GetComponent<IFatherBuyButtonVisualPriceSetter> ().SetVisualTextPrice (stit);
		}

		/// <summary>
		/// Let this button buy the STIT attached or specified next to this button/gameobject.
		/// </summary>
		public virtual void onTap()
		{
			purchaseSTITSignal.Dispatch(stit);
		}

		private void stitPurchased(IDStit idStit)
		{
			// All buttons hear every purchase; only the one selling the purchased id reacts.
			if (stit.GetID() == idStit) {
				myButton.enabled = false;
				if (onItemPurhcased != null) {
					onItemPurhcased ();
				}
				if (exitWhenPurchased) {
					// Asks a parent with an exitFromScene method to close the screen.
					SendMessageUpwards (NAME_METHOD_TO_EXIT_WHEN_PURHASED);
				}
			}

		}
    }
