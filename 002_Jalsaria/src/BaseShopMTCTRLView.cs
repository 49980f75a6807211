using strange.extensions.mediation.impl;
using UnityEngine;

/// <summary>
/// One slot of the shop bar in play, for one magic tool: while the player owns some, a shopped tool
/// waits on MT_PH to be dragged; at zero the buy button shows instead.
/// </summary>
public class BaseShopMTCTRLView : View
{
	public IDMagicTools IdMagicTool;
	public Transform MT_PH;
	public MTButtonInGPView BuyButton;

	[Inject]
	public BoosterSettedInSceneDDDSignal boosterSettedInSceneDddSignal { get; set; }

	private MTSpawnerView mtSpawnerView;
	private int currentQuantity;

	/// <summary>
	/// Announces the slot so the video notifications can follow its quantity, as the bin and the
	/// glove do.
	/// </summary>
	public void Init()
	{
		currentQuantity = 0;
		boosterSettedInSceneDddSignal.Dispatch(BoosterIDsBijector.GetIdBoosterFromIDMagicTools(IdMagicTool), gameObject);
	}

	public void OnQuantityUpdate(int newQuantity)
	{
		currentQuantity = newQuantity;

		if (newQuantity > 0)
		{
			BuyButton.Disable();
			PutMTIfMissing();
		}
		else
		{
			BuyButton.Enable();
		}
	}

	/// <summary>
	/// A used tool leaves MT_PH only when it is despawned, after its quantity already went down, so
	/// the next one is put once the placeholder is empty.
	/// </summary>
	void Update()
	{
		if (currentQuantity > 0)
		{
			PutMTIfMissing();
		}
	}

	private void PutMTIfMissing()
	{
		if (MT_PH.childCount > 0)
		{
			return;
		}

		if (mtSpawnerView == null)
		{
			mtSpawnerView = GameObject.Find("MT_SPAWNER_GO").GetComponent<MTSpawnerView>();
		}

		Transform mt = mtSpawnerView.SpawnMagicTool(IdMagicTool, MT_PH);
		mt.GetComponent<CommonMTBehavior>().SetAsShopped();
	}
}
