using UnityEngine;


/// <summary>
/// Both conversions read the canvas size at call time, so stored results go stale if the canvas
/// changes.
/// </summary>
public static class ResolutionUtilsStatic {

	public static Vector2 toScreenPointPosition(this Vector2 coordinateToConvert) {
		return (Vector2) toScreenPointPosition((Vector3) coordinateToConvert);
	}

	/// <summary>
	/// Maps relative 0..1 to canvas coordinates centred on zero: x*2*half - half. With a half width
	/// of 5: 0 gives -5, 0.5 gives 0, 1 gives 5.
	/// </summary>
	public static Vector3 toScreenPointPosition(this Vector3 coordinateToConvert) {

		//vuol dire che sto chiedendo un trasformazione di una coordinate del tipo 0.5,0.5 in una coordinata "mobile"

		Vector2 currentCanvasHalfSize = CameraHelper.getCurrentCanvasSizeHalfed();

		float x2 = coordinateToConvert.x * currentCanvasHalfSize.x;
		x2 = x2 / .5f;

		float y2 = coordinateToConvert.y * currentCanvasHalfSize.y;
		y2 = y2 / .5f;

		// Correct for screen (0,0) to 1,1 here
		x2 -= currentCanvasHalfSize.x;
		y2 -= currentCanvasHalfSize.y;
		Vector3 returningPosition = new Vector3(x2,  y2);

		return returningPosition;
	}

	public static Vector2 toScreenPercentagePosition(this Vector2 positionToConvert) {
		return (Vector2) toScreenPercentagePosition((Vector3) positionToConvert);
	}

	/// <summary>
	/// Inverse of the above: (p + half) / (2*half). With a half width of 5: -5 gives 0, 5 gives 1.
	/// A zero half size gives infinity or NaN.
	/// </summary>
	public static Vector3 toScreenPercentagePosition(this Vector3 positionToConvert) {

		//vuol dire che sto chiedendo un trasformazione di una coordinate del tipo 11.26222221,5.33333 in una coordinata assoluta
		Vector2 currentCanvasHalfSize = CameraHelper.getCurrentCanvasSizeHalfed();
		positionToConvert.x += currentCanvasHalfSize.x;
		positionToConvert.y += currentCanvasHalfSize.y;

		float x2 = positionToConvert.x * 0.5f;
		x2 = x2 / currentCanvasHalfSize.x;

		float y2 = positionToConvert.y * .5f;
		y2 = y2 / currentCanvasHalfSize.y;
 
 
		Vector3 returningPosition = new Vector3(x2, y2);
		return returningPosition;
	}
}
