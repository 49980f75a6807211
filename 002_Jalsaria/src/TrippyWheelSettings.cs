/*
 * Fixed wheel settings: AVAILABLE_AT_CTP is 26, the wait between spins is 18 hours, and GIFTS
 * lists eight gift ids in a fixed order.
 */
using System;

public class TrippyWheelSettings {

	public const int AVAILABLE_AT_CTP = 26;

	public static readonly TimeSpan WAITING_TIME_FOR_NEXT_SPIN = TimeSpan.FromHours (18);
	
	public static readonly IDWheelGift[] GIFTS = new IDWheelGift[] {
		IDWheelGift.DICE,
		IDWheelGift.PAINTBRUSH,
		IDWheelGift.BALLOON,
		IDWheelGift.SUPER_DICE,
		IDWheelGift.SUPER_PAINTBRUSH,
		IDWheelGift.HOT_AIR_BALLOON,
		IDWheelGift.GUANTO_USAGE,
		IDWheelGift.CESTINO_USAGE
	};
}
