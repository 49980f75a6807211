/*
 * Carries the values the use command computes to the mediator, which passes them on to the view's
 * visual effect.
 */
using System.Collections.Generic;
using UnityEngine;
public class SuperDicePowerParam : IMTPowerParam {
	public IDSides idSideOfUse { get; set; }
	public List<int> boxesToChange { get; set; }
	/// <summary>From 0 to 5</summary>
	public int boxToHit { get; set; }
	public int newNumberOfSide { get; set; }
}
