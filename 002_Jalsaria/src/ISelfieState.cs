using System.Collections.Generic;

/// <summary>
/// One selfie pose: which face cut-outs and which stickers it shows.
/// </summary>
public interface ISelfieState {
	string Description { get; }
	List<TappoID> EnabledTappiList { get; }
	List<StickerID> EnabledStickerList { get; }
}
