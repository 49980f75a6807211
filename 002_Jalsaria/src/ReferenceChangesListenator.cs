/*
 * Watches one object slot by comparing hash codes rather than references. Each call to
 * CheckInstanceChanges raises ObjectReferenceChangedSignal when the slot goes from null to set or
 * gets a new hash. It raises ObjectChangedToNullSignal when the slot becomes null.
 */
using strange.extensions.signal.impl;
using UnityEngine;

public class ReferenceChangesListenator
{
    public readonly Signal ObjectReferenceChangedSignal = new Signal();
    public readonly Signal ObjectChangedToNullSignal = new Signal();


    private bool instanceIsNull;
    private int instanceHashCode;

    /// <summary>
    /// Only the starting null state and hash are stored; no reference to the instance is kept.
    /// </summary>
    public ReferenceChangesListenator(object instanceToCheck)
    {
        if(instanceToCheck != null)
        {
            instanceHashCode = instanceToCheck.GetHashCode();
        }
        else
        {
            instanceIsNull = true;
        }

    }

    public void CheckInstanceChanges(object newInstance)
    {
        // Example: starting null, passing object A fires the changed signal once. Passing A again
        // fires nothing, and passing null then fires the null signal.
        if(instanceIsNull && newInstance != null)
        {
            instanceHashCode = newInstance.GetHashCode();
            instanceIsNull = false;
            ObjectReferenceChangedSignal.Dispatch();
        }
        else if (!instanceIsNull && newInstance == null)
        {
            instanceIsNull = true;
            ObjectChangedToNullSignal.Dispatch();
        }
        else if (!instanceIsNull && newInstance != null && instanceHashCode != newInstance.GetHashCode())
        {
            instanceHashCode = newInstance.GetHashCode();
            ObjectReferenceChangedSignal.Dispatch();
        }
    }
}
