/*
 * A single DebugMe hook for objects that can debug themselves.
 */
using UnityEngine;

public interface IDebuggable  {

    void DebugMe ();

}
