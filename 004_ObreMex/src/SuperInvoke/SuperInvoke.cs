using System;

namespace ObreMex.SuperInvoke
{
    /// <summary>
    /// Runs methods after a delay on the engine clock (<see cref="UnityEngine.Time.time"/>), alone or
    /// in sequences; a tag groups calls so that <see cref="Kill(SuperInvokeTag)"/> cancels the pending ones.
    /// </summary>
    public static class SuperInvoke
    {
        /// <summary>
        /// Runs <paramref name="method"/> once, <paramref name="delay"/> seconds from now.
        /// </summary>
        public static void Run(Action method, float delay)
        {
            SuperInvokeRunner.Schedule(method, delay, null);
        }

        public static void Run(float delay, Action method)
        {
            SuperInvokeRunner.Schedule(method, delay, null);
        }

        public static void Run(Action method, float delay, SuperInvokeTag tag)
        {
            SuperInvokeRunner.Schedule(method, delay, tag);
        }

        /// <summary>
        /// Same as the tagged call; calls with equal strings share the tag.
        /// </summary>
        public static void Run(Action method, float delay, string tag)
        {
            SuperInvokeRunner.Schedule(method, delay, tag);
        }

        /// <summary>
        /// Cancels every call and sequence step with this tag that has not run yet; later calls with the
        /// same tag run normally.
        /// </summary>
        public static void Kill(SuperInvokeTag tag)
        {
            SuperInvokeRunner.Kill(tag);
        }

        public static void Kill(string tag)
        {
            SuperInvokeRunner.Kill(tag);
        }

        /// <summary>
        /// A new tag, different from every other.
        /// </summary>
        public static SuperInvokeTag CreateTag()
        {
            return new SuperInvokeTag();
        }

        public static ISuperInvokeSequence CreateSequence()
        {
            return new SuperInvokeSequence();
        }
    }
}
