/*
 * Shape contract: random inner point, two delimiter points, containment test.
 */
using UnityEngine;

public interface IFiguraGeometrica {
	Vector2 getInternalRandomPoint();
	Vector2 getDelimiterPointA();
	Vector2 getDelimiterPointB();
	bool ContainsThisPoint(Vector2 point);
}
