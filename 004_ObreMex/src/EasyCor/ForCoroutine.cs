/*
 * Runs an EasyCor.For loop as a Unity coroutine on a component added just for it. The loop
 * variable starts as initialization(0), and for each value that passes the condition the bodies
 * run in order, one frame apart. Delay markers registered in WaitingTimeManager are waited out
 * instead of called, and Break or Continue reach the loop as exceptions thrown by the bodies. When
 * the loop ends, the completion callback runs a frame later, the delay group is released and the
 * component destroys itself.
 */
using System;
using System.Collections;
using UnityEngine;

namespace ObreMex.EasyCor
{
    /// <summary>
    /// Executes a method while the condition is met.<br/>
    /// This is an internal class, use <see cref="EasyCor.For"/> instead.
    /// </summary>
    internal sealed class ForCoroutine : MonoBehaviour
    {
        private Func<int,int> initValue;
        private Predicate<int> cond;
        private Func<int,int> incr;
        private Action<int>[] forBodies;
        /// <summary>
        /// Set when a body calls Break: the remaining bodies are skipped and the whole loop ends.
        /// </summary>
        private bool cycleBreak;
        private bool cycleContinue;
        private OnCompleteCallback onCompleteCallback;
        private WaitingTimesGroupId groupId;
        private bool hasAnyWaitingTime;

        internal void StartForCoroutine(Func<int,int> initialization, Predicate<int> condition, Func<int,int> increment, Action<int>[] forBodies, 
                                        WaitingTimesGroupId groupId, OnCompleteCallback onCompleteCallback)
        {
            this.initValue = initialization;
            this.cond = condition;
            this.incr = increment;
            this.forBodies = forBodies;
            this.groupId = groupId;
            this.onCompleteCallback = onCompleteCallback;
            hasAnyWaitingTime = WaitingTimeManager.HasAnyWaitingTime(groupId);

            StartCoroutine(Coroutine());
        }

        private IEnumerator Coroutine()
        {
            int i = initValue(0);
            while (cond(i))
            {
                foreach (var body in forBodies)
                {
                    // Example: with bodies A, Delay_For(1), B and i going from 0 while i < 2, the
                    // order is A(0), next frame, a one-second wait, B(0), next frame, and then the
                    // same again for i = 1.
                    if (hasAnyWaitingTime && WaitingTimeManager.IsWaitingAction(groupId, body))
                    {
                        var waitingTime = WaitingTimeManager.GetWaitingTime(groupId, body);
                        yield return new WaitForSeconds((float) waitingTime.TotalSeconds);
                    }
                    else
                    {
                        try
                        {
                            body(i);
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
                            FinalOperations();
                            throw;
                        }
                        // C# forbids yield inside a try that has a catch, so the one-frame pause
                        // comes after it and the flags carry the catch result past the pause.
                        yield return null;

                        if (cycleBreak || cycleContinue)
                        {
                            if (cycleContinue)
                            {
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
                // Continue also reaches this line, so the increment still runs while the rest of
                // the bodies in this pass are skipped.
                i = incr(i);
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

    internal class OnCompleteCallback : IOnCompleteCallback
    {
        /// <summary>
        /// Starts as a no-op so Invoke works when no callback was given; OnComplete replaces the
        /// stored callback rather than adding to it.
        /// </summary>
        private Action onCompleteCallback = () => { };
        public void OnComplete(Action onCompleteCallback)
        {
            this.onCompleteCallback = onCompleteCallback;
        }

        public void Invoke()
        {
            onCompleteCallback();
        }
    }
}
