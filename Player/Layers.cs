// The project's layer table (the engine's Tags and Layers settings): the user layers at the numbers the code queries.
using System.Collections.Generic;
using UnityEngine;

public static class Layers
{
	// The board's boxes, its cells: FullNumeView's "cella" layer, and the swapper reads a BoxView off every collider of mask 256.
	public const int CELLA = 8;
	// A number that may be dragged (FullNumeView.MakeMeTouchable), one that may not, one in flight.
	public const int TOUCHABLE = 9;
	public const int NOT_TOUCHABLE = 10;
	// FullNumeView's other drop layer: what a number lands on besides a box (the gate, the bin, the glove, their buy buttons).
	public const int DROP_PLACE = 11;
	public const int FLYING_OBJECT = 12;
	// The third layer of the magic tools' mask 10496 (8, 11, 13), queried by number only.
	public const int MT_TARGET = 13;
	// The fast boxing catchers (FastBoxingManager's mask 16384).
	public const int FAST_BOXING = 14;

	public static void Declare()
	{
		LayerMask.DeclareLayers(new Dictionary<int, string>
		{
			{ CELLA, "Cella" }, { TOUCHABLE, "Touchable" }, { NOT_TOUCHABLE, "NotTouchable" }, { DROP_PLACE, "DropPlace" },
			{ FLYING_OBJECT, "FlyingObject" }, { MT_TARGET, "MTTarget" }, { FAST_BOXING, "FastBoxing" }
		});
	}
}
