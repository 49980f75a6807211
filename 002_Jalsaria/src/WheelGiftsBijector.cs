/*
 * Maps each wheel gift id to the injected gift object that grants it. Postor runs after all eight
 * gifts are injected and fills the table, so GetWheelGift works only once construction completes.
 * An id that is not in the table makes the indexer throw KeyNotFoundException.
 */
using strange.extensions.injector.api;
using System.Collections.Generic;

public class WheelGiftsBijector : IWheelGiftsBijector
{
	Dictionary<IDWheelGift, IWheelGift> wheelGiftsTable;
	
	[Inject]
	public IDiceWheelGift diceWheelGift { get; set; }
	
	[Inject]
	public IPaintbrushWheelGift paintbrushWheelGift { get; set; }
	
	[Inject]
	public IBalloonWheelGift balloonWheelGift { get; set; }
	
	[Inject]
	public ISuperDiceWheelGift superDiceWheelGift { get; set; }

	[Inject]
	public ISuperPaintbrushWheelGift superPaintbrushWheelGift { get; set; }

	[Inject]
	public IHotAirBalloonWheelGift hotAirBalloonWheelGift { get; set; }

	[Inject]
	public IGuantoUsageWheelGift guantoUsageWheelGift { get; set; }

	[Inject]
	public ICestinoUsageWheelGift cestinoUsageWheelGift { get; set; }

	[PostConstruct]
	public void Postor()
	{
		// Dictionary.Add throws on a duplicate key, so each id may appear only once.
		wheelGiftsTable = new Dictionary<IDWheelGift, IWheelGift>();
		wheelGiftsTable.Add(IDWheelGift.DICE, diceWheelGift);
		wheelGiftsTable.Add(IDWheelGift.PAINTBRUSH, paintbrushWheelGift);
		wheelGiftsTable.Add(IDWheelGift.BALLOON,balloonWheelGift);
        wheelGiftsTable.Add(IDWheelGift.SUPER_DICE, superDiceWheelGift);
		wheelGiftsTable.Add(IDWheelGift.SUPER_PAINTBRUSH, superPaintbrushWheelGift);
		wheelGiftsTable.Add(IDWheelGift.HOT_AIR_BALLOON, hotAirBalloonWheelGift);
		wheelGiftsTable.Add(IDWheelGift.CESTINO_USAGE, cestinoUsageWheelGift);
		wheelGiftsTable.Add(IDWheelGift.GUANTO_USAGE, guantoUsageWheelGift);
	}
	
	public IWheelGift GetWheelGift (IDWheelGift idWheelGift)
	{
		// Returns the stored injected instance, the same object on every call for a given id.
		return wheelGiftsTable[idWheelGift];
	}
	
}
