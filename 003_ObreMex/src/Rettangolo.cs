/*
 * Axis-aligned rectangle built from any two opposite corners. It implements IFiguraGeometrica for
 * point containment and also offers random interior points. The constructor sorts the coordinates
 * so delimiterPointA holds the smallest x and y and delimiterPointB the largest, which both the
 * containment test and Random.Range rely on.
 */
using UnityEngine;

public class Rettangolo : IFiguraGeometrica {

	private Vector2 delimiterPointA;
	private Vector2 delimiterPointB;

	public Rettangolo (Vector2 delimiterPointA, Vector2 delimiterPointB) {
		// Corners can come in any order; for example, (3,1) and (1,4) become A=(1,1) and B=(3,4).
		sortDelimiters(delimiterPointA.x, delimiterPointB.x, delimiterPointA.y, delimiterPointB.y);
	}

	private void sortDelimiters(float x1, float x2, float y1, float y2) {
		float i, j;
		if (x1 <x2) {
			i = x1;
			j = x2;
		} else {
			i = x2;
			j = x1;
		}
		float i2, j2;
		if (y1 <y2) {
			i2 = y1;
			j2 = y2;
		} else {
			i2 = y2;
			j2 = y1;
		}
		delimiterPointA = new Vector2(i, i2);
		delimiterPointB = new Vector2(j, j2);
	} 

	public Vector2 getInternalRandomPoint() {
		// Unity's float Random.Range includes both bounds, so a point can land on an edge, and a
		// zero-width side always yields that exact coordinate.
		float x = Random.Range(delimiterPointA.x, delimiterPointB.x);
		float y = Random.Range(delimiterPointA.y, delimiterPointB.y);

		return new Vector2(x, y);

	}

	public Vector2 getDelimiterPointA() {
		return  delimiterPointA;
	}

	public Vector2 getDelimiterPointB() {
		return  delimiterPointB;
	}

	#region IFiguraGeometrica implementation

	/// <summary>
	/// Edges count as inside, since all four comparisons are inclusive.
	/// </summary>
	public bool ContainsThisPoint(Vector2 point) {
		return point.x >= delimiterPointA.x &&
			point.x <= delimiterPointB.x &&
				point.y >= delimiterPointA.y &&
					point.y <= delimiterPointB.y;
	}

	#endregion

	public override string ToString()
	{
		// The corners are printed after toScreenPointPosition, so the text shows converted
		// coordinates rather than the stored ones.
		return "--- Rettangolo log --- " +
			"\nDelimiter A: " + delimiterPointA .toScreenPointPosition() +
				"\nDelimiter B: " + delimiterPointB .toScreenPointPosition();
	}
}
