using UnityEngine;

namespace ObreMex.Utils.Math
{
    /// <summary>
    /// Static class that provides general purpose algorithm.
    /// </summary>
    public static class GMath
    {
        /// <summary>
        /// Maps the value dUV to the destination interval [dfromuv,dtoUv] from the value stUVString to
        /// the source interval [sfromuv,stoUv];
        /// </summary>
        /// <param name="sourceValueToMap">The source value to map.</param>
        /// <param name="sourceIntervalInf">The initial bound of the source interval.</param>
        /// <param name="sourceIntervalSup">The end bound of the source interval.</param>
        /// <param name="destIntervalInf">The initial bound of the destination interval.</param>
        /// <param name="destIntervalSup">The end bound of the destination interval.</param>
        /// <returns>The destination value mapped</returns>
        public static float IntervalMapping(float sourceValueToMap, float sourceIntervalInf, float sourceIntervalSup, float destIntervalInf, float destIntervalSup)
        {
            float destRes;
            // The value is clamped, so results always stay within the destination bounds, whatever
            // their order.
            if (sourceValueToMap <= sourceIntervalInf)
            {
                destRes = destIntervalInf;
            }
            else if (sourceValueToMap >= sourceIntervalSup)
            {
                destRes = destIntervalSup;
            }
            else
            {
                // Source Value is an uv coord
                float sourceIntervalDist = sourceIntervalSup - sourceIntervalInf;
                // The fraction of the way through the source. For 5 in [0, 10] this is 0.5, which
                // maps into [100, 200] as 150.
                float partialResultSource =
                    ((sourceValueToMap - sourceIntervalInf) / sourceIntervalDist);

                // Compute deform value
                float destIntervalDist = destIntervalSup - destIntervalInf;
                destRes = destIntervalInf + destIntervalDist * partialResultSource;
            }

            return destRes;
        }

        /// <summary>
        /// Checks if a and b are nearly equal: a - b is less than precision.
        /// </summary>
        /// <param name="a">Tested first value.</param>
        /// <param name="b">Tested second value.</param>
        /// <param name="precision">Tested bound of precision.</param>
        /// <returns>True if a - b is less than precision.</returns>
        public static bool NearlyEqual(float a, float b, float precision)
        {
            bool res = false;
            float difference = UnityEngine.Mathf.Abs(a - b);
            // The bound is strict, so a difference equal to precision is not "nearly equal".
            res = difference < precision;

            return res;
        }

        /// <summary>
        /// Computes degree of a straigth line that goes from a to b.
        /// </summary>
        /// <param name="a">First point.</param>
        /// <param name="b">Second point.</param>
        /// <returns>Degree of the line.</returns>
        public static float Degree(Vector2 a, Vector2 b)
        {
            return (GMath.AngularCoefficientToDegree(GMath.AngularCoefficient(a, b)));
        }

        /// <summary>
        /// Computes "angular coefficient" you can convert it to degree.
        /// </summary>
        /// <param name="a">First point.</param>
        /// <param name="b">Second point.</param>
        /// <returns>Angular coefficient "aka omega formula".</returns>
        public static float AngularCoefficient(Vector2 a, Vector2 b)
        {
            // Vertical lines (equal x) divide by zero and give infinity or NaN.
            return ((b.y - a.y) / (b.x - a.x));
        }

        public static float AngularCoefficientToDegree(float angularCoefficient)
        {
            // Atan gives values in (-90, 90) degrees, so direction is lost: a to b and b to a give
            // the same angle.
            return (UnityEngine.Mathf.Atan(angularCoefficient) * 180f / UnityEngine.Mathf.PI);
        }

        public static float DegreeToAngularCoefficient(float degree)
        {
            return UnityEngine.Mathf.Tan((UnityEngine.Mathf.PI * degree) / 180f);
        }

        public static void ModularIncrement(ref int i, int module)
        {
            // For i = module-1 this wraps to 0. It assumes i is between -1 and module-1 and module
            // > 0.
            i = ((++i) + module) % module;
        }

        public static void ModularDecrement(ref int i, int module)
        {
            // For i = 0 this wraps to module-1. Adding module keeps % from returning a negative.
            i = ((--i) + module) % module;
        }


        /// <summary>
        /// Adding module once handles i down to -module. Smaller values can still come out
        /// negative.
        /// </summary>
        public static int Module(int i, int module)
        {
            return ((i + module) % module);
        }

    }
}
