using System;

namespace ObreMex.SuperInvoke
{
    /// <summary>
    /// Steps run in the order they were added: a delay holds the following steps back; a method added
    /// with a delay waits that delay first, so AddMethod(m, d) is AddDelay(d) then AddMethod(m).
    /// The same sequence can be run again: each Run starts its steps from the beginning.
    /// </summary>
    public interface ISuperInvokeSequence
    {
        ISuperInvokeSequence AddMethod(Action method);

        ISuperInvokeSequence AddMethod(Action method, float delay);

        ISuperInvokeSequence AddDelay(float delay);

        void Run();

        void Run(SuperInvokeTag tag);

        /// <summary>
        /// Starts the steps <paramref name="delay"/> seconds from now.
        /// </summary>
        void Run(float delay);
    }
}
