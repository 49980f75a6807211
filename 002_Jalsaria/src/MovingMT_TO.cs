using UnityEngine;

/// <summary>
/// Describes one magic tool move: where it started, what it hit, where it came from and how it
/// is being used.
/// </summary>
public class MovingMT_TO
{
	public GameObject StartingGO { get; set; }
	public GameObject ArrivingGO { get; set; }
	public MoveOrigin MoveOrigin { get; set; }
	public CommonMTBehavior CommonMTBehavior { get; set; }
	/// <summary>
	/// True when the tool was dropped on the gate instead of the board.
	/// </summary>
	public bool GateUsage { get; set; }
	/// <summary>
	/// True when a boss throws the tool as its power.
	/// </summary>
	public bool IsBossPower { get; set; }
}
