/// <summary>
/// Indexes of the coloured nume sprites in the goal views' sprite collection, the same indexes
/// SingleColorCollectTargetView uses for each colour (orange is drawn by the pink sprite).
/// </summary>
public enum SpritesIndexes {
	NumeDimaViola = 46,
	NumeDimaGreen = 47,
	NumeDimaYellow = 48,
	NumeDimaRed = 49,
	NumeDimaBlue = 50,
	NumeDimaPink = 51
}
