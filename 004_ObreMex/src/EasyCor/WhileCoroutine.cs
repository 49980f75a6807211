/*
 * Runs an EasyCor.While loop as a Unity coroutine on a component of its own. The condition is
 * checked before each pass over the bodies, not between them. Bodies run one per frame, delay
 * markers from WaitingTimeManager become timed waits, and Break or Continue arrive as exceptions
 * thrown by the bodies. After the loop a frame passes, then the completion callback runs, the
 * delay group is freed and the component destroys itself.
 */
using System;
using System.Collections;
using UnityEngine;

namespace ObreMex.EasyCor
{
    /// <summary>
    /// Executes a method while the condition is met.<br/>
    /// This is an internal class, use <see cref="EasyCor.While"/> instead.
    /// </summary>
    internal sealed class WhileCoroutine : MonoBehaviour
    {
        private Func<bool> cond;
        private Action[] whileBodies;
        private bool cycleBreak;
        private bool cycleContinue;
        private OnCompleteCallback onCompleteCallback;
        private WaitingTimesGroupId groupId;
        private bool hasAnyWaitingTime;

        internal void StartWhileCoroutine(Func<bool> conditon, Action[] whileBodies, 
                                          WaitingTimesGroupId groupId, OnCompleteCallback onCompleteCallback)
        {
            cond = conditon;
            this.whileBodies = whileBodies;
            this.groupId = groupId;
            this.onCompleteCallback = onCompleteCallback;
            hasAnyWaitingTime = WaitingTimeManager.HasAnyWaitingTime(groupId);

            StartCoroutine(Coroutine());
        }

        private IEnumerator Coroutine()
        {
            while (cond())
            {
                foreach (var body in whileBodies)
                {
                    // Example: with bodies A, Delay_While(0.5f), B and a condition that stays
                    // true, A runs, a frame passes, half a second passes, B runs, a frame passes,
                    // and then the condition is checked again.
                    if (hasAnyWaitingTime && WaitingTimeManager.IsWaitingAction(groupId, body))
                    {
                        var waitingTime = WaitingTimeManager.GetWaitingTime(groupId, body);
                        yield return new WaitForSeconds((float) waitingTime.TotalSeconds);
                    }
                    else
                    {
                        try
                        {
                            body();
                        }
                        catch (ManageFlowBreakException)
                        {
                            cycleBreak = true;
                        }
                        catch (ManageFlowContinueException)
                        {
                            cycleContinue = true;
                        }
                        catch (Exception)
                        {
                            // Any other exception frees the delay group and removes the component
                            // before it is rethrown, so the completion callback is not called.
                            FinalOperations();
                            throw;
                        }
                        yield return null;

                        if (cycleBreak || cycleContinue)
                        {
                            if (cycleContinue)
                            {
                                // Cleared here so the next pass starts normally; a Break flag is
                                // never cleared and ends the loop below.
                                cycleContinue = false;
                                break;
                            }
                            break;
                        }
                    }
                }
                if (cycleBreak)
                {
                    break;
                }
            }

            yield return null;
            onCompleteCallback.Invoke();
            FinalOperations();
        }

        private void FinalOperations()
        {
            if (hasAnyWaitingTime)
            {
                WaitingTimeManager.RemoveAllWaitingTimes(groupId);
            }
            Destroy(this);
        }
    }
}
