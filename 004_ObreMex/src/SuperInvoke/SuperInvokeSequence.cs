using System;
using System.Collections.Generic;

namespace ObreMex.SuperInvoke
{
    /// <summary>
    /// This is an internal class, use <see cref="SuperInvoke.CreateSequence"/> instead.
    /// </summary>
    internal sealed class SuperInvokeSequence : ISuperInvokeSequence
    {
        private struct Step
        {
            public Action Method;
            public float Delay;
        }

        private readonly List<Step> steps = new List<Step>();

        public ISuperInvokeSequence AddMethod(Action method)
        {
            return AddMethod(method, 0f);
        }

        public ISuperInvokeSequence AddMethod(Action method, float delay)
        {
            steps.Add(new Step { Method = method, Delay = delay });
            return this;
        }

        public ISuperInvokeSequence AddDelay(float delay)
        {
            steps.Add(new Step { Method = null, Delay = delay });
            return this;
        }

        public void Run()
        {
            Run(null);
        }

        public void Run(SuperInvokeTag tag)
        {
            Schedule(0f, tag);
        }

        public void Run(float delay)
        {
            Schedule(delay, null);
        }

        private void Schedule(float startDelay, SuperInvokeTag tag)
        {
            // Each method is placed on the clock at the sum of all the delays up to it, its own included.
            float elapsed = startDelay;
            foreach (Step step in steps)
            {
                elapsed += step.Delay;
                if (step.Method != null)
                    SuperInvokeRunner.Schedule(step.Method, elapsed, tag);
            }
        }
    }
}
