using UnityEngine;

namespace ObreMex.Utils.Math
{
    /// <summary>
    /// Class that represents generic float interval object.
    /// </summary>
    public class FloatInterval : Interval<float>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="inf">Minimal value of interval.</param>
        /// <param name="sup">Maximal value of interval.</param>
        public FloatInterval(float inf, float sup) : base(inf, sup)
        {

        }

        /// <summary>
        /// Method that checks if interval is in feasible terms.
        /// </summary>
        protected override void CheckBounds()
        {
            // Equal bounds are allowed, giving a single point.
            if (this.inf > this.sup)
            {
                throw new System.ArgumentException("inf > max !!!");
            }
        }

        /// <summary>
        /// Method that returns random point from interval.
        /// </summary>
        /// <returns>Float value that represents value inside interval</returns>
        public override float GetRandomPoint()
        {
            // Float Range includes both ends. For [1, 2] it can return both 1 and 2.
            return UnityEngine.Random.Range(this.inf, this.sup);
        }
    }
}
