using UnityEngine;

namespace ObreMex.Utils.Math
{
    /// <summary>
    /// Class that represents generic integer interval object.
    /// </summary>
    public class IntInterval : Interval<int>
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="inf">Minimal value of interval.</param>
        /// <param name="sup">Maximal value of interval.</param>
        public IntInterval(int inf, int sup) : base(inf, sup)
        {

        }

        /// <summary>
        /// Method that checks if interval is in feasible terms.
        /// </summary>
        protected override void CheckBounds()
        {
            if (this.inf > this.sup)
            {
                throw new System.ArgumentException("inf > max !!!");
            }
        }

        /// <summary>
        /// Method that returns random integer value from interval.
        /// </summary>
        /// <returns>Random integer value inside interval</returns>
        public override int GetRandomPoint()
        {
            // Int Range excludes the upper bound, so the +1 makes sup reachable. For [1, 3] it
            // returns 1, 2 or 3. A sup of int.MaxValue overflows.
            return UnityEngine.Random.Range(this.inf, this.sup + 1);
        }
    }
}
