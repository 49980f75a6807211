/*
 * Tracks an object by its hash code and raises events when a newly checked object differs from the
 * last one seen. It reports three transitions: null to an object, an object to null, and one
 * object to another with a different hash. Equal hashes count as no change.
 */
using System;

namespace Jalsaria.Utility.Garlavo
{
    public class ReferenceChangesListenator
    {
        private bool   instanceIsNull;
        private int    instanceHashCode;

        /// <summary>
        /// Both events start with an empty handler so Invoke works when there are no subscribers.
        /// </summary>
        public  event Action ReferenceChangedToAnother = () => { };
        public  event Action ReferenceChangedToNull    = () => { };



        public ReferenceChangesListenator(object instanceToCheck)
        {
            if (instanceToCheck != null)
                instanceHashCode = instanceToCheck.GetHashCode();
            else
                instanceIsNull = true;
        }

        public void CheckInstanceChanges(object newInstance)
        {
            if (instanceIsNull && newInstance != null)
            {
                instanceHashCode = newInstance.GetHashCode();
                instanceIsNull   = false;
                ReferenceChangedToAnother.Invoke();
            }
            else if (!instanceIsNull && newInstance == null)
            {
                instanceIsNull = true;
                ReferenceChangedToNull.Invoke();
            }
            else if (!instanceIsNull && newInstance != null && instanceHashCode != newInstance.GetHashCode())
            {
                instanceHashCode = newInstance.GetHashCode();
                ReferenceChangedToAnother.Invoke();
            }
        }
    }
}
