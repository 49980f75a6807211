/*
 * Builds arrays of points for a zigzag path from a start point to an end point. The points are
 * spaced evenly along the line from start to end, and each one is pushed sideways on x by an
 * offset. Before each point, the offset is updated by the rule of the chosen OscillationType.
 * Every public method first stores its OscillationType in a static field that
 * getNextPointByOscillationType then reads, so the two share state for the length of a call. Two
 * variants first add a loop-like detour: one point beside and below the start, then a point p at
 * the start's height, from which the wave begins.
 */
using ObreMex.Utils.Lerping;
using System;
using UnityEngine;

namespace ObreMex.Utils.Lerping
{
	public static class PathCreator
	{
		#region variables
		static OscillationType currentOscillationType;
		#endregion

		#region public
		/// <summary>
		/// The result holds numberOfMiddlePoints + 2 points. Example: start (0,0), end (0,10), 4
		/// middle points, a displacement of 1 and COSTANT. The step is (0,2), and the points are
		/// (0,0), (1,2), (-1,4), (1,6), (-1,8) and (0,10).
		/// </summary>
		public static Vector3[] WavePathRegular(Vector2 startPoint, Vector2 endPoint, int numberOfMiddlePoints, OscillationType oscType, float displacementOnXAxis, bool randomStart)
		{
			int numberPoins = numberOfMiddlePoints + 1;
			setCurrentOscillationType(oscType);

			// Random.Range on integers returns 0 or 1 here, so randomStart flips the first swing
			// to the other side about half the time.
			if (randomStart && UnityEngine.Random.Range(0, 2) == 0) displacementOnXAxis = -displacementOnXAxis;

			Vector3[] waveString = new Vector3[numberOfMiddlePoints + 2];

			waveString[0] = startPoint;
			waveString[numberPoins] = endPoint;

			Vector2 YDisplacement = (endPoint - startPoint) / numberPoins;
			Vector2 X2DDisplacement = new Vector2(displacementOnXAxis, 0);

			for (int i = 1; i < numberPoins; i++)
			{
				waveString[i] = startPoint + (YDisplacement * i + X2DDisplacement);
				displacementOnXAxis = getNextPointByOscillationType(displacementOnXAxis);
				X2DDisplacement = new Vector2(displacementOnXAxis, 0);
			}
			return waveString;
		}

		/// <summary>
		/// The array holds numberOfMiddlePoints + 4 points: the start, the detour point, p, the
		/// wave points and the end. Example: with start (0,0) and radius 2, the detour point is
		/// (2,-2) and p is (4,0).
		/// </summary>
		public static Vector3[] WavePathWithSymmetricCircleStart(Vector2 startPoint, Vector2 endPoint, int numberOfMiddlePoints, OscillationType oscType, float displacementOnXAxis, bool randomStart, float radius)
		{
			setCurrentOscillationType(oscType);

			// A negative radius moves the detour to the left. The detour point's y uses Abs, so it
			// always lies below the start.
			if (randomStart && UnityEngine.Random.Range(0, 2) == 0) radius = -radius;

			int numberPoins = numberOfMiddlePoints + 1;
			int endArray = numberOfMiddlePoints + 4;

			Vector3[] waveString = new Vector3[endArray];

			waveString[0] = startPoint;
			waveString[1] = new Vector2(startPoint.x + (radius), startPoint.y - Mathf.Abs(radius));

			Vector2 p = new Vector2(startPoint.x + (radius * 2), startPoint.y);
			waveString[2] = p;
			waveString[endArray - 1] = endPoint;

			// The step divides the distance from p to the end into numberOfMiddlePoints + 1 parts,
			// so the last wave point sits one step before the end.
			Vector2 YDisplacement = (endPoint - p) / numberPoins;
			Vector2 X2DDisplacement = new Vector2(displacementOnXAxis, 0);

			for (int i = 3; i < endArray - 1; i++)
			{
				// Steps are measured from p, and points are placed from p plus (i - 2)
				// steps, so index 3 is one step out from p.
				waveString[i] = p + (YDisplacement * (i - 2) + X2DDisplacement);
				displacementOnXAxis = getNextPointByOscillationType(displacementOnXAxis);
				X2DDisplacement = new Vector2(displacementOnXAxis, 0);
			}
			return waveString;
		}

		public static Vector3[] WavePathWithAsymmetricCircleStart(Vector2 startPoint, Vector2 endPoint, int numberOfMiddlePoints, OscillationType oscType, float displacementOnXAxis, bool randomStart, float maxRadius)
		{
			setCurrentOscillationType(oscType);

			if (randomStart && UnityEngine.Random.Range(0, 2) == 0) maxRadius = -maxRadius;

			int numberPoins = numberOfMiddlePoints + 1;
			int endArray = numberOfMiddlePoints + 4;

			Vector3[] waveString = new Vector3[endArray];

			waveString[0] = startPoint;

			// The width is random between 1 and |maxRadius| and carries maxRadius's sign. Any
			// |maxRadius| below 1 gives a width of 1. The depth of the detour point still uses
			// |maxRadius|, so only the width varies. Example: maxRadius 3 with a drawn width of 2
			// gives (2,-3) and p at (4,0).
			float currentRadius = UnityEngine.Random.Range(1f, Mathf.Max(1f, Mathf.Abs(maxRadius))) * Mathf.Sign(maxRadius);

			waveString[1] = new Vector2(startPoint.x + (currentRadius), startPoint.y - Mathf.Abs(maxRadius));

			Vector2 p = new Vector2(startPoint.x + (currentRadius * 2), startPoint.y);
			waveString[2] = p;
			waveString[endArray - 1] = endPoint;

			Vector2 YDisplacement = (endPoint - p) / numberPoins;
			Vector2 X2DDisplacement = new Vector2(displacementOnXAxis, 0);

			for (int i = 3; i < endArray - 1; i++)
			{
				waveString[i] = p + (YDisplacement * (i - 2) + X2DDisplacement);
				displacementOnXAxis = getNextPointByOscillationType(displacementOnXAxis);
				X2DDisplacement = new Vector2(displacementOnXAxis, 0);
			}
			return waveString;
		}
		#endregion

		#region Utils
		static void setCurrentOscillationType(OscillationType oscType)
		{
			currentOscillationType = oscType;
		}

		/// <summary>
		/// Every rule except RANDOM negates the offset. COSTANT keeps its size, LOG halves it,
		/// QUADRATIC doubles it and CUBIC triples it, so QUADRATIC from 1 gives 1, -2, 4, -8. For
		/// RANDOM with an offset of 2, the limit falls between 1 and 3, so the result falls between
		/// -1 and 1.
		/// </summary>
		static float getNextPointByOscillationType(float currentDisplacement)
		{

			switch (currentOscillationType)
			{
				case OscillationType.COSTANT:
					return -currentDisplacement;

				case OscillationType.CUBIC:
					return -currentDisplacement * 3;

				case OscillationType.LOG:
					return -currentDisplacement / 2;

				case OscillationType.QUADRATIC:
					return -currentDisplacement * 2;

				case OscillationType.RANDOM:
					float limit = currentDisplacement;
					limit = UnityEngine.Random.Range(limit / 2, limit + limit / 2);
					return -currentDisplacement + limit;

				// FASE_INIZIALE_CONCORDE has COSTANT's value, so it takes the COSTANT case. Only
				// values outside the five named cases reach this throw.
				default:
					throw new Exception("No Good OscillationType" + currentOscillationType);
			}
		}
		#endregion
	}

	public enum OscillationType
	{
		COSTANT, LOG, QUADRATIC, CUBIC, RANDOM,

		// The name the callers use for the constant wave, whose first swing keeps its side.
		FASE_INIZIALE_CONCORDE = COSTANT,
	}
}
