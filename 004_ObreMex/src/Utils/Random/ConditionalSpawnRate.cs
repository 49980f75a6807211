using System;

namespace ObreMex.Utils.Random
{
    /// <summary>
    /// A <see cref="SpawnRate{T}"/> whose associated item will only show in
    /// RandomSpawner results if the <see cref="Condition"/> is true.
    /// </summary>
    /// <typeparam name="T">The type of the Item to be randomly spawned.
    /// See <see cref="SpawnRate{T}.Element"/>.</typeparam>
    public class ConditionalSpawnRate<T> : SpawnRate<T>
    {
        /// <summary>
        /// The Condition that must be true for the result 
        /// value pair to be considered by a RandomSpawner.
        /// </summary>
        public Func<T, bool> Condition { get; private set; }

        public ConditionalSpawnRate(T element, float rate, Func<T, bool> condition)
            : base(element, rate)
        {
            // The condition is stored as given, with no null check.
            Condition = condition;
        }

        /// <summary>
        /// Builds a new instance from the given rate's Element and Rate.
        /// </summary>
        public ConditionalSpawnRate(SpawnRate<T> spawnRate, Func<T, bool> condition)
            : base(spawnRate.Element, spawnRate.Rate)
        {
            Condition = condition;
        }
    }
}
