/*
 * Builds a list of SpawnRate entries in which some elements have a fixed rate and the rest share
 * equally what is left of a total of 1. Each element is stored in a dictionary with a rate
 * parameter that is either set or unset. GetSpawnRates resolves the unset ones each time it is
 * called.
 */
using System;
using System.Collections.Generic;

namespace ObreMex.Utils.Random
{
    public class SpawnRatesManager<T>
    {
        #region PRIVATE_METHODS

        /// <summary>
        /// Rate of one element; IsSetted false means the element takes an equal share of the
        /// leftover probability.
        /// </summary>
        private class RateParam
        {
            public bool IsSetted
            {
                get;
                private set;
            }

            public float Value
            {
                get;
                private set;
            }

            public RateParam()
            {
                this.IsSetted = false;
            }

            public RateParam(float value)
            {
                this.IsSetted = true;
                this.Value = value;
            }
        }

        #endregion

        #region PRIVATE_FIELDS

        private Dictionary<T, RateParam> elementsToSpawn = new Dictionary<T, RateParam>();

        /// <summary>
        /// Shared by every element added without a rate; its properties have private setters, and
        /// nothing in this class changes them.
        /// </summary>
        private RateParam emptyParam = new RateParam();

        #endregion
        #region PUBLIC_METHODS

        public void AddElement(T element)
        {
            this.Add(element, this.emptyParam);
        }

        /// <summary>
        /// Adds an element with a fixed spawn rate to the manager.
        /// </summary>
        /// <param name="element"></param>
        /// <param name="spawnRate"></param>
        public void AddElement(T element, float spawnRate)
        {
            // Adding an element that is already present replaces its rate, so an element can be
            // switched between a fixed and a uniform rate.
            this.Add(element, new RateParam(spawnRate));
        }

        public void AddElements(params T[] elements)
        {
            foreach (T element in elements)
            {
                this.AddElement(element);
            }
        }

        public void RemoveElement(T element)
        {
            if (this.elementsToSpawn.ContainsKey(element))
            {
                this.elementsToSpawn.Remove(element);
            }
        }

        /// <summary>
        /// Returns the list of inform rates about elements left. Probabilities rates are 
        /// equally distributed by cosidering the overall constraints in terms of percentages
        /// </summary>
        /// <returns></returns>
        public SpawnRate<T>[] GetSpawnRates()
        {
            // Fixed entries are written first, in dictionary enumeration order, then the uniform
            // ones, so the array order follows that split.
            SpawnRate<T>[] sr = new SpawnRate<T>[this.elementsToSpawn.Count];

            List<T> toUniform = new List<T>();
            float leftProbability = 1;
            int i = 0;
            foreach (T key in this.elementsToSpawn.Keys)
            {
                RateParam rate = this.elementsToSpawn[key];
                if (rate.IsSetted)
                {
                    sr[i] = new SpawnRate<T>(key, rate.Value);
                    leftProbability -= rate.Value;
                    i++;
                }
                else
                {
                    toUniform.Add(key);
                }
            }

            // When every element has a fixed rate, the leftover is not redistributed, and the
            // rates are returned as set.
            if (toUniform.Count > 0)
            {
                // Example: fixed rates 0.5 and 0.2 leave 0.3, so three unset elements get 0.1
                // each.
                float uniformRate = leftProbability / toUniform.Count;
                for (int j = 0; j < toUniform.Count; j++)
                {
                    sr[i] = new SpawnRate<T>(toUniform[j], uniformRate);
                    i++;
                }
            }

            return sr;
        }

        public void RemoveAllElements()
        {
            this.elementsToSpawn.Clear();
        }

        private void Add(T elemnt, RateParam rateParam)
        {
            if (this.elementsToSpawn.ContainsKey(elemnt))
            {
                this.elementsToSpawn[elemnt] = rateParam;
            }
            else
            {
                this.elementsToSpawn.Add(elemnt, rateParam);
            }
        }

        #endregion
    }
}
