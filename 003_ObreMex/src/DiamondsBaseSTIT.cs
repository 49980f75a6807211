/*
 * Base for the diamond packs. Each subclass sets stitId and quantityGood after injection. Both
 * Purchase and Gift deposit quantityGood through the deposit signal. Only Purchase also logs a
 * tracking event.
 */
using UnityEngine;

using System.Collections.Generic;
using ObreMex;




public class DiamondsBaseSTIT : IGiftable, IPurchasable, ISTIT, ISingleUseSTIT {

	protected IDStit 	stitId;
	protected int 		quantityGood;
	
	
	[Inject] public IDiamondsModel 			diamondsModel 			{ get; set; }
	[Inject] public DiamondsDepositSignal 	diamondsDepositSignal 	{ get; set; }

	#region IGiftable, IPurchasable, ISTIT, ISingleUseSTIT	
	public IDStit 	GetID() {
		return this.stitId;
	}
	
	/// <summary>
	/// Deposits first and tracks second. The logged quantity is the same value that was deposited.
	/// </summary>
	public void Purchase() {
		diamondsDepositSignal.Dispatch(quantityGood);
		TrackDiamondPurchase();
	}
	
	public void Gift() {
		diamondsDepositSignal.Dispatch(quantityGood);
	}
	
	public IVirtualCurrency GetCurrencyModel() {
		return diamondsModel;
	}
	
	/// <summary>
	/// Always 0. These packs carry no in-game price here.
	/// </summary>
	public int GetPrice() {
		return 0;
	}
	#endregion IGiftable, IPurchasable, ISTIT, ISingleUseSTIT

	#region internal helpers
	private void TrackDiamondPurchase() {
		Dictionary<string, string> sendParams = new Dictionary<string, string>();
		sendParams.Add("Quantity", quantityGood.ToString());
		TrackingManager.LogEventWithParams("Diamonds purchase", sendParams);
	}
	#endregion internal helpers	
}
