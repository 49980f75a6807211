using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Bijector that given a value returns its corresponding pair.
/// </summary>
public static class GiftWheelAnglesBijector
{

	/// <summary>
	/// Only the DICE angle is listed here; WheelGiftView keeps its own table.
	/// </summary>
	public readonly static Dictionary<IDWheelGift, float> angleTable = new Dictionary<IDWheelGift, float>() {

		{ IDWheelGift.DICE,  22.5f }

	};
}
