/*
 * Picks random elements from lists, either uniformly through UnityEngine.Random or weighted by
 * SpawnRate entries, and shuffles lists in place with System.Random. A weighted pick lays the
 * rates end to end on a line from zero to their sum and returns the entry whose segment holds a
 * random point. The conditional variants keep drawing weighted entries from a shrinking copy until
 * one passes its condition or none remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace ObreMex.Utils.Random
{
    /// <summary>
    /// Random funktionality helper. Contains basic stuff like choosing an element etc.
    /// </summary>
    public static class RandomUtil
    {
        /// <summary>
        /// Method that returns random element from list.
        /// </summary>
        /// <typeparam name="T">Type of list elements</typeparam>
        /// <param name="elements">List of elements</param>
        /// <returns>Selected element</returns>
        public static T Choose<T>(this IList<T> elements)
        {
            if (elements.Count == 0)
            {
                throw new InvalidOperationException("Random.Choose Exception. The list can't be empty");
            }

            // The integer overload of Random.Range excludes its maximum, so the index runs from 0
            // to Count - 1.
            return elements[UnityEngine.Random.Range(0, elements.Count)];
        }

        public static T Choose<T>(params T[] elements)
        {
            if (elements.Length == 0)
            {
                throw new InvalidOperationException("Random.Choose Exception. The list can't be empty");
            }

            return elements[UnityEngine.Random.Range(0, elements.Length)];
        }

        public static void ChooseInvoke(params Action[] actions)
        {
            // Picks one of the actions uniformly and runs it; with no actions, it throws before
            // invoking anything.
            Choose(actions).Invoke();
        }

        /// <summary>
        /// Methtod that returns subset of unique elements.
        /// </summary>
        /// <typeparam name="T">Type of list elements</typeparam>
        /// <param name="quantity">Number of unique elements</param>
        /// <param name="elements">List of elements</param>
        /// <returns>List of unique elements</returns>
        public static IList<T> ChooseElements<T>(int quantity, IList<T> elements)
        {
            // A quantity equal to Count is allowed and returns all elements in random order.
            if (quantity > elements.Count)
            {
                throw new InvalidOperationException("Random.Choose Exception. The elements requested can't be more than list elements");
            }

            IList<T> choosedElements = new List<T>();
            // Works on a copy, so the caller's list is left intact. List.Remove drops only the
            // first equal item, so with duplicates in the input, equal values can still be picked
            // again.
            IList<T> elemnts = new List<T>(elements);
            for (int i = 0; i < quantity; i++)
            {
                T element = RandomUtil.Choose(elemnts);
                choosedElements.Add(element);
                elemnts.Remove(element);
            }

            return choosedElements;
        }

        public static T ChooseByRate<T>(IList<SpawnRate<T>> elementRates)
        {
            if (elementRates.Count == 0)
            {
                throw new InvalidOperationException("Random.ChooseByRate Exception. The list can't be empty");
            }

            T choosedElement = default(T);
            // Float Range includes both ends. Example: rates 1 and 3 give a total of 4. A rand of
            // 0.5 falls in [0,1] and picks the first entry; a rand of 2.7 falls in [1,4] and picks
            // the second. A rand exactly on a boundary goes to the earlier entry, because the loop
            // stops at the first match.
            float rand = UnityEngine.Random.Range(0, GetTotalRate(elementRates));
            float minRate = 0;
            float maxRate = 0;
            bool stop = false;
            for (int i = 0; i < elementRates.Count && !stop; i++)
            {
                SpawnRate<T> sr = elementRates[i];
                minRate = maxRate;
                maxRate += sr.Rate;
                if (rand >= minRate && rand <= maxRate)
                {
                    choosedElement = elementRates[i].Element;
                    stop = true;
                }
            }

            return choosedElement;
        }

        public static bool ChooseByConditionalRate<T>(out T choosedElement, IList<ConditionalSpawnRate<T>> elementRates)
        {
            choosedElement = default(T);
            bool conditionSatisfied = false;

            // The copy loses each entry once it is tried, so a tried entry is not drawn again, and
            // the caller's list is unchanged.
            IList<SpawnRate<T>> elements = new List<SpawnRate<T>>(elementRates);

            while (elements.Count > 0 && !conditionSatisfied)
            {
                SpawnRate<T> sr = ChooseSpawnRate(elements);
                elements.Remove(sr);
                ConditionalSpawnRate<T> csr = (ConditionalSpawnRate<T>)sr;
                choosedElement = sr.Element;
                conditionSatisfied = csr.Condition(sr.Element);
            }

            // When no entry passes, this returns false with choosedElement set to the last entry
            // tried, or left at default for an empty list.
            return conditionSatisfied;
        }

        public static bool ChooseByConditionalRate<T>(out T choosedElement, IList<SpawnRate<T>> elementRates, Func<T, bool> condition)
        {
            choosedElement = default(T);
            bool conditionSatisfied = false;

            IList<SpawnRate<T>> elements = new List<SpawnRate<T>>(elementRates);

            while (elements.Count > 0 && !conditionSatisfied)
            {
                SpawnRate<T> sr = ChooseSpawnRate(elements);
                elements.Remove(sr);
                choosedElement = sr.Element;
                // Same as the overload above, but one condition is applied to every element
                // instead of one condition per entry.
                conditionSatisfied = condition(choosedElement);
            }

            return conditionSatisfied;
        }

        private static SpawnRate<T> ChooseSpawnRate<T>(IList<SpawnRate<T>> elementRates)
        {
            if (elementRates.Count == 0)
            {
                throw new InvalidOperationException("Random.ChooseByRate Exception. The list can't be empty");
            }

            SpawnRate<T> choosedElement = null;
            float rand = UnityEngine.Random.Range(0, GetTotalRate(elementRates));
            float minRate = 0;
            float maxRate = 0;
            bool stop = false;
            for (int i = 0; i < elementRates.Count && !stop; i++)
            {
                SpawnRate<T> sr = elementRates[i];
                minRate = maxRate;
                maxRate += sr.Rate;
                if (rand >= minRate && rand <= maxRate)
                {
                    choosedElement = elementRates[i];
                    stop = true;
                }
            }

            return choosedElement;
        }

        public static void Shuffle<T>(this IList<T> list)
        {
            System.Random rng = new System.Random();
            int n = list.Count;
            while (n > 1)
            {
                // Next gets the old n, so k runs from 0 to n after the decrement, and list[n] may
                // swap with itself. With 3 items, index 2 swaps with a k in 0..2, then index 1
                // swaps with a k in 0..1.
                int k = rng.Next(n--);
                T temp = list[n];
                list[n] = list[k];
                list[k] = temp;
            }
        }

        private static float GetTotalRate<T>(IList<SpawnRate<T>> elementRates)
        {
            float res = 0;
            foreach (SpawnRate<T> sr in elementRates)
            {
                res += sr.Rate;
            }

            return res;
        }
    }

    /// <summary>
    /// Pairs an element with a weight; weights are relative to their sum, so they need not add up
    /// to 1.
    /// </summary>
    public class SpawnRate<T>
    {
        public T Element
        {
            get;
            set;
        }

        public float Rate
        {
            get;
            set;
        }

        public SpawnRate(T element, float rate)
        {
            this.Element = element;
            this.Rate = rate;
        }
    }
}
