/*
 * Carries a tris side, its color and its points. The empty constructor marks side and points as -1
 * and takes its color from NO_COLOR, which maps to white.
 */
using UnityEngine;

public class PointsOnSideTO {

	private int trisSide;
	private Color32 trisColor;
	private int trisPoints;

	public PointsOnSideTO() {
		trisSide = -1;
		trisColor = ColorBijector.getRGBColorFromGameColor(GameColors.NO_COLOR);	
		trisPoints = -1;
	}

	public PointsOnSideTO(int side, Color32 color, int points) {
		this.trisSide = side;
		this.trisColor = color;
		this.trisPoints = points;
	}

	public int TrisSide {
		get {
			return trisSide;
		}
		set {
			trisSide = value;
		}
	}

	public Color32 TrisColor {
		get {
			return trisColor;
		}
		set {
			trisColor = value;
		}
	}

	public int TrisPoints {
		get {
			return trisPoints;
		}
		set {
			trisPoints = value;
		}
	}
}
