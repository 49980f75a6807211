/*
 * A plain data holder: a description plus the tappo and sticker IDs that a state enables.
 */
using System.Collections.Generic;

public class SelfieState : ISelfieState {
	public string Description { get; set; }
	public List<TappoID> EnabledTappiList { get; set; }
	public List<StickerID> EnabledStickerList { get; set; }
}
