using System;
using System.Collections;
using System.Collections.Generic;

namespace ObreMex.Utils.Garlavo
{
    /// <summary>
    /// <para>This class should contains a table of couples (t1, t2) like a <c>Dictionary&lt;T1, T2&gt;</c>. 
    /// But it also add a element for a property of bijectivity.</para> 
    /// So you can obtain a t1 from a t2 .
    /// </summary>
    public class BijectionTable<T1, T2> : IEnumerable<Couple<T1, T2>>
    {
        /// <summary>
        /// Wraps the forward dictionary's enumerator and yields new Couple objects in dictionary
        /// order.
        /// </summary>
        class BijectionTableEnumerator : IEnumerator<Couple<T1, T2>> {

			private readonly IEnumerator t1_to_t2_enumerator;

            public BijectionTableEnumerator(BijectionTable<T1, T2> bijectionTable){
                t1_to_t2_enumerator =  bijectionTable.t1_to_t2_table.GetEnumerator();
            }
                
            public bool MoveNext() => t1_to_t2_enumerator.MoveNext();
            
            public void Reset() => t1_to_t2_enumerator.Reset();

            public Couple<T1, T2> Current {
                get {
                    // The non-generic enumerator returns a boxed KeyValuePair, hence this unboxing
                    // cast.
                    KeyValuePair<T1,T2> current = (KeyValuePair<T1, T2>)t1_to_t2_enumerator.Current;
                    Couple<T1, T2> couple = new Couple<T1, T2>{
                        FirstItem = current.Key,
                        SecondItem = current.Value
                    };
                    return couple;
                }
            }

            object IEnumerator.Current => this.Current;

            public void Dispose()
            {
                // do not need to do nothing, really.
            }

        }
        
        /// <summary>
        /// Two dictionaries are kept in step; each key on one side maps to exactly one key on the
        /// other.
        /// </summary>
        readonly Dictionary<T1, T2> t1_to_t2_table = new Dictionary<T1, T2>();
        readonly Dictionary<T2, T1> t2_to_t1_table = new Dictionary<T2, T1>();

        /// <summary>
        /// Create a new instance of a keyed table that you can use to find a element from a element of the opposite type
        /// </summary>
        public BijectionTable()
        {
            // With equal types the paired Add, Remove, indexer and Contains overloads would have
            // identical signatures and be ambiguous.
            if(typeof(T1) == typeof(T2))
            {
                throw new InvalidOperationException("T1 and T2 types mustn't be equals.");
            }
        }

        /// <summary>
        /// Adds an element with the specific value to the BijectionsTable, doesn't matter the order in the couple (I accept also (t1, t2)) 
        /// </summary>
        public void Add(T1 t1, T2 t2)
        {
            ActualAdd(t1, t2);
        }

         /// <summary>
        /// Adds an element with the specific value to the BijectionsTable, doesn't matter the order in the couple (I accept also (t2, t1)) 
        /// </summary>
        public void Add(T2 t2, T1 t1)
        {
            ActualAdd(t1, t2);
        }

        /// <summary>
        /// Remove a t1 in the table, with the corrisponding t2.
        /// </summary>
        /// <param name="t1">Element of Type T1 in the couple.</param>
        public void Remove(T1 t1)
        {
            // Throws KeyNotFoundException if t1 is absent, before anything is removed.
            T2 t2 = this[t1];
            ActualRemove(t1, t2);
        }

        /// <summary>
        /// Remove a t2 in the table, with the corrisponding t1.
        /// </summary>        
        /// <param name="t2">Element of Type T2 in the couple.</param>
        public void Remove(T2 t2)
        {
            // Throws KeyNotFoundException if t2 is absent.
            T1 t1 = this[t2];
            ActualRemove(t1, t2);
        }

        /// <summary>
        /// Obtain a T1 object from a t2 object in the Table
        /// </summary>
        /// <param name="t2">Element of Type T2</param>
        /// <returns>the corrispondent T1 </returns>
        public T1 this[T2 t2]
        {
            get
            {
                return t2_to_t1_table[t2];
            }
        }

        /// <summary>
        /// Obtain a T2 object from a t1 object in the Table
        /// </summary>
        /// <param name="t1">Element of Type T1</param>
        /// <returns>the corrispondent T2 </returns>
        public T2 this[T1 t1]
        {
            get
            {
                return t1_to_t2_table[t1];
            }
        }

        

        /// <summary>
        /// Get true if the T1 element is in  the BijectionTable, false otherwise.
        /// </summary>
        /// <param name="t1">T1 element to find in the Table</param>
        /// <returns>True if t1 is in the Table, false otherwise.</returns>
        public bool Contains(T1 t1)
        {
            return t1_to_t2_table.ContainsKey(t1);
        }

        /// <summary>
        /// Get true if the T2 element is in  the BijectionTable, false otherwise.
        /// </summary>
        /// <param name="t2">T2 element to find in the Table</param>
        /// <returns>True if t2 is in the Table, false otherwise.</returns>
        public bool Contains(T2 t2)
        {
            return t2_to_t1_table.ContainsKey(t2);
        }

        /// <summary>
        /// Internal method for adding t1 and t2 elements in the BijectionTable.
        /// </summary>
        /// <param name="t1">Element of YPe T1</param>
        /// <param name="t2">Element of Type T2</param>
        private void ActualAdd(T1 t1, T2 t2) {
            // If t1 is already present this throws first and nothing changes. If only t2 is a
            // duplicate, the second Add throws and the stored t1 is removed again, keeping the two
            // tables in step.
            t1_to_t2_table.Add(t1, t2);
            try
            {
                t2_to_t1_table.Add(t2, t1);
            }
            catch
            {
                t1_to_t2_table.Remove(t1);
                throw;
            }
        }

        /// <summary>
        /// Internal method for removing t1 and t2 elements from the BijectionTable.
        /// </summary>
        /// <param name="t1">Element of YPe T1</param>
        /// <param name="t2">Element of Type T2</param>
        private void ActualRemove(T1 t1, T2 t2)
        {
            // Dictionary.Remove ignores missing keys, so this never throws.
            t1_to_t2_table.Remove(t1);
            t2_to_t1_table.Remove(t2);
        }

        public IEnumerator<Couple<T1, T2>> GetEnumerator()
        {
            return new BijectionTableEnumerator(this);
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    /// <summary>
    /// A generic couple.
    /// </summary>
    /// <typeparam name="A">Generic item type</typeparam>
    /// <typeparam name="B">Generic item type</typeparam>
    public class Couple<A, B>
    {
        /// <summary>
        /// The fist member of the couple (A, B)
        /// </summary>
        /// <value>FirstItem</value>
        public A FirstItem { get; set; }

        /// <summary>
        /// The second member of the couple (A, B)
        /// </summary>
        /// <value>SecondItem</value>
        public B SecondItem { get; set; }

        /// <summary>
        /// The string representation of a couple
        /// </summary>
        /// <returns>(Item1, Item2)</returns>
        public override string ToString()
        {
            // Throws NullReferenceException if either item is null.
            return $"({FirstItem.ToString()},{SecondItem.ToString()})"; 
        }
    }
}
