// Stand-in for Prime31 IAP Combo (billing): no store; it answers unpaid. Products come back only if a
// test registered them, and a purchase succeeds only when a test approved it beforehand.
using System;
using System.Collections.Generic;

namespace Prime31
{
	public static class IAP
	{
		/// <summary>Products the stand-in store knows, registered by tests (registerProduct).</summary>
		private static readonly List<IAPProduct> products = new List<IAPProduct>();
		/// <summary>Product ids whose next purchase a test approved (approveNextPurchase).</summary>
		private static readonly List<string> approvedPurchases = new List<string>();

		/// <summary>Every product id the game tried to buy, in order.</summary>
		public static readonly List<string> purchaseAttempts = new List<string>();

		/// <summary>Test call: the store knows this product from now on.</summary>
		public static void registerProduct(IAPProduct product)
		{
			products.Add(product);
		}

		/// <summary>Test call: the next purchase of this product id succeeds (once).</summary>
		public static void approveNextPurchase(string productId)
		{
			approvedPurchases.Add(productId);
		}

		/// <summary>Test call: forgets registered products, approvals and attempts.</summary>
		public static void reset()
		{
			products.Clear();
			approvedPurchases.Clear();
			purchaseAttempts.Clear();
		}

		/// <summary>Billing is reported as supported; the key is not checked by anything.</summary>
		public static void init(string androidPublicKey)
		{
			GoogleIABManager.RaiseBillingSupported();
		}

		/// <summary>Answers with the registered products whose id is among the Android skus asked for.</summary>
		public static void requestProductData(string[] iosProductIdentifiers, string[] androidSkus, Action<List<IAPProduct>> completionHandler)
		{
			var found = new List<IAPProduct>();
			foreach (IAPProduct product in products)
			{
				if (androidSkus != null && Array.IndexOf(androidSkus, product.productId) >= 0)
					found.Add(product);
			}
			completionHandler(found);
		}

		/// <summary>Store answers not yet delivered; a new run of the engine drops them.</summary>
		private static readonly List<Action> pendingAnswers = new List<Action>();

		static IAP()
		{
			UnityEngine.PlayerLoop.OnFrame += DeliverAnswers;
			UnityEngine.PlayerLoop.OnReset += pendingAnswers.Clear;
		}

		private static void DeliverAnswers()
		{
			Action[] answers = pendingAnswers.ToArray();
			pendingAnswers.Clear();
			foreach (Action answer in answers) answer();
		}

		/// <summary>
		/// Unpaid: the purchase is cancelled unless a test approved this product id beforehand. As the store does,
		/// the answer comes on a later frame, not within the call.
		/// </summary>
		public static void purchaseConsumableProduct(string productId, Action<bool, string> completionHandler)
		{
			purchaseAttempts.Add(productId);
			if (approvedPurchases.Remove(productId))
			{
				pendingAnswers.Add(() => completionHandler(true, string.Empty));
			}
			else
			{
				pendingAnswers.Add(() => completionHandler(false, "Purchase cancelled: no store"));
			}
		}
	}
}
