/*
 * Queues actions from any thread and runs them on Unity's main thread inside Update. One shared
 * lock guards both the queue and a table of completion flags. DispatchAndWaitCompletion registers
 * a flag for its action, and Update sets that flag after the action runs, which releases the
 * polling caller. Fire-and-forget dispatches get no flag.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ObreMex.EasyAsync
{
    internal class SyncDispatcher : MonoBehaviour
    {
        private class ActionToDispacth
        {
            /// <summary>
            /// Shared counter that gives each action a distinct key; it is only incremented while
            /// dispatchLock is held.
            /// </summary>
            private static long Ids = long.MinValue;

            public Action Action { get; private set; }
            public long DispatchId { get; private set; }

            public ActionToDispacth(Action action)
            {
                Action = action;
                DispatchId = Ids++;
            }
        }

        private static readonly List<ActionToDispacth> actionsToDispatch = new List<ActionToDispacth>();
        private static readonly Dictionary<long, bool> dispatchStates = new Dictionary<long, bool>();
        private static readonly object dispatchLock = new object();

        public static void Dispatch(Action syncAction)
        {
            lock (dispatchLock)
            {
                var action = new ActionToDispacth(syncAction);

                actionsToDispatch.Add(action);
            }
        }

        public static void DispatchAndWaitCompletion(Action syncAction)
        {
            ActionToDispacth action;
            lock (dispatchLock)
            {
                action = new ActionToDispacth(syncAction);

                dispatchStates.Add(action.DispatchId, false);

                actionsToDispatch.Add(action);
            }

            bool completed = false;
            // Polls the flag under the lock until Update marks the action as done.
            while (!completed)
            {
                lock (dispatchLock)
                {
                    completed = dispatchStates[action.DispatchId];
                }
            }

            lock (dispatchLock)
            {
                dispatchStates.Remove(action.DispatchId);
            }
        }

        private void Update()
        {
            while (true)
            {
                ActionToDispacth action;
                lock (dispatchLock)
                {
                    if (actionsToDispatch.Count == 0)
                    {
                        break;
                    }
                    // The action is read but left in the queue and run outside the lock, so other
                    // threads and the action itself can dispatch in the meantime. Actions queued
                    // during the drain still run in the same frame.
                    action = actionsToDispatch[0];
                }

                try
                {
                    action.Action();
                }
                finally
                {
                    // Runs even when the action throws, so a waiting caller is still released; the
                    // exception then leaves Update, and any remaining actions wait for the next
                    // frame.
                    lock (dispatchLock)
                    {
                        actionsToDispatch.Remove(action);
                        if (dispatchStates.ContainsKey(action.DispatchId))
                        {
                            dispatchStates[action.DispatchId] = true;
                        }
                    }
                }
            }
        }
    }
}
