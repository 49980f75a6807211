using System;

/// <summary>
/// Kind of trip on a side. Colour and number trips on the same side OR together into CNT.
/// </summary>
[Flags]
public enum TripTypeFlags {
	NoTris = 0,
	NumberTris = 1,
	ColorTris = 2,
	CNT = NumberTris | ColorTris
}
