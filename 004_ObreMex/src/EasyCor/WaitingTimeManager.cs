/*
 * Lets a delay be placed among loop bodies by handing out unique delegate objects as markers and
 * remembering their durations. A marker sits in a shared bag until InitializeWaitingTimes moves
 * the markers found in one loop's bodies into a group keyed by a new WaitingTimesGroupId. The
 * coroutine then looks each body up in that group and waits instead of calling it, and it removes
 * the group when it finishes.
 */
using System;
using System.Collections.Generic;

namespace ObreMex.EasyCor
{
    internal static class WaitingTimeManager
    {
        private const string WAITING_TIME_ERROR = "Is not possible run a waiting time Action.";

        /// <summary>
        /// Markers that have been created but not yet claimed by a loop.
        /// </summary>
        private static Dictionary<object, TimeSpan> waitingTimeRawBag = new Dictionary<object, TimeSpan>();
        private static Dictionary<WaitingTimesGroupId, Dictionary<object, TimeSpan>> allWaitingTimes = new Dictionary<WaitingTimesGroupId, Dictionary<object, TimeSpan>>();

        internal static Action CreateWaitingTime(TimeSpan waitingTime)
        {
            // A new container per call gives each marker a different target, so two delays of
            // equal length are still distinct dictionary keys.
            var actionContainer = new ActionContainer();
            var noOperationAction = actionContainer.Action;
            waitingTimeRawBag.Add(noOperationAction, waitingTime);
            return noOperationAction;
        }

        internal static Action<int> CreateWaitingTimeInt(TimeSpan waitingTime)
        {
            var actionIntContainer = new ActionIntContainer();
            var noOperationAction = actionIntContainer.ActionInt;
            waitingTimeRawBag.Add(noOperationAction, waitingTime);
            return noOperationAction;
        }

        /// <summary>
        /// A loop's body array converts to object[] by array covariance and is passed as the params
        /// array itself. Each marker is claimed by the first call that sees it; if the same marker
        /// is reused in a later loop, it is no longer known, runs as a body and throws.
        /// </summary>
        internal static WaitingTimesGroupId InitializeWaitingTimes(params object[] possibleWaitingTimes)
        {
            var groupId = new WaitingTimesGroupId();
            var singleGroup = new Dictionary<object, TimeSpan>();
            bool anyWaitingTime = false;

            foreach (var action in possibleWaitingTimes)
            {
                if (waitingTimeRawBag.ContainsKey(action))
                {
                    anyWaitingTime = true;
                    singleGroup.Add(action, waitingTimeRawBag[action]);
                    waitingTimeRawBag.Remove(action);
                }
            }
            // Groups without markers are not stored, and this is what HasAnyWaitingTime reports
            // on.
            if (anyWaitingTime)
            {
                allWaitingTimes.Add(groupId, singleGroup);
            }
            return groupId;
        }

        internal static bool HasAnyWaitingTime(WaitingTimesGroupId groupId)
        {
            return allWaitingTimes.ContainsKey(groupId);
        }

        internal static bool IsWaitingAction(WaitingTimesGroupId groupId, object possibleWaitingAction)
        {
            return allWaitingTimes[groupId].ContainsKey(possibleWaitingAction);
        }

        internal static TimeSpan GetWaitingTime(WaitingTimesGroupId groupId, object waitingAction)
        {
            return allWaitingTimes[groupId][waitingAction];
        }

        internal static void RemoveAllWaitingTimes(WaitingTimesGroupId groupId)
        {
            allWaitingTimes.Remove(groupId);
        }

        private class ActionContainer
        {
            public Action Action { get; private set; }
            public ActionContainer()
            {
                Action = ActionMethod;
            }

            private void ActionMethod()
            {
                throw new InvalidOperationException(WAITING_TIME_ERROR);
            }
        }

        private class ActionIntContainer
        {
            public Action<int> ActionInt { get; private set; }
            public ActionIntContainer()
            {
                ActionInt = ActionIntMethod;
            }

            private void ActionIntMethod(int p)
            {
                throw new InvalidOperationException(WAITING_TIME_ERROR);
            }
        }
    }

    /// <summary>
    /// Has no members: only its reference identity serves as a dictionary key.
    /// </summary>
    internal class WaitingTimesGroupId
    {
    }
}
