namespace ObreMex.Utils.Math
{
    /// <summary>
    /// Class that represents generic interval object.
    /// </summary>
    /// <typeparam name="T">Generic type parameter. Type of object stored in interval.</typeparam>
    public abstract class Interval<T>
    {
        /// <summary>
        /// Minimal value in interval.
        /// </summary>
        protected T inf;

        /// <summary>
        /// Maximal value in interval.
        /// </summary>
        protected T sup;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="inf">Minimal value of interval.</param>
        /// <param name="sup">Maximal value of interval.</param>
        public Interval(T inf, T sup)
        {
            this.inf = inf;
            this.sup = sup;

            // Called from the base constructor, before subclass constructor bodies run; the
            // overrides read only inf and sup, which are already set.
            this.CheckBounds();
        }

        /// <summary>
        /// Method that returns minimal value of interval.
        /// </summary>
        /// <returns>Minimal boundary value of interval.</returns>
        public T GetInf()
        {
            return inf;
        }

        /// <summary>
        /// Method that returns maximal value of interval.
        /// </summary>
        /// <returns>Maximal boundary value of interval.</returns>
        public T GetSup()
        {
            return sup;
        }

        /// <summary>
        /// Method that checks feasibility of interval bounds.
        /// </summary>
        protected abstract void CheckBounds();

        /// <summary>
        /// Method that returns random point from inside of interval.
        /// </summary>
        /// <returns>Random point of certain type in the interval.</returns>
        public abstract T GetRandomPoint();
    }
}
