using System;
using UnityEngine;
using static ObreMex.EasyCor.EasyCor.ManageFlow;

namespace ObreMex.EasyCor
{
    /// <summary>
    /// Collection of methods that run methods in parallel.
    /// </summary>
    public static class EasyCor
    {
        private const string COROUTINE_MANAGER_GO_NAME = "[EasyCor]";
        private const string MANAGER_WAS_DESTROYED_ERR_MSG = "EasyCor: '[EasyCor]' gameobject could not be found in scene, maybe it was accidentally destroyed.";

        /// <summary>
        /// managerWasDestroyed is latched by the manager's OnDestroy and never reset. After that,
        /// every For or While call throws.
        /// </summary>
        private static bool isManagerInScene;
        private static bool managerWasDestroyed;
        private static GameObject managerGo;

        /// <summary>
        /// Executes a method while a condition is met.<br/> 
        /// Does not block the execution of the program.<br/>
        /// This method behaves like a for loop in coroutine form.
        /// </summary>
        /// <param name="initialization">Function to be executed before the routine starts executing.</param>
        /// <param name="condition">Function that will condition the execution of the bodies.</param>
        /// <param name="increment">Function to be executed after the each execution of the routine.</param>
        /// <param name="body">Methods to be executed while the condition is met. 
        /// If you want to insert a delay within these methods, you can do so using <see cref="EasyCor.Delay_For(TimeSpan)"/> or <see cref="EasyCor.Delay_For(float)"/> as a value in this array.</param>
        /// <returns>Interface with a method to be executed when this routine ends.</returns>
        public static IOnCompleteCallback For(Func<int, int> initialization, Predicate<int> condition, Func<int, int> increment, params Action<int>[] body)
        {
            // The manager object must exist before a coroutine component is added to it.
            GrabManager();
            // Must run before the coroutine starts. It moves any Delay_For actions among the
            // bodies into a group owned by this loop. A delay action is claimed by the first loop
            // it is passed to. Passed to another loop, it runs as an ordinary body and throws.
            var groupId = WaitingTimeManager.InitializeWaitingTimes(body);
            var onCompleteCallback = new OnCompleteCallback();
            // Each loop gets its own component on the shared manager object. The component
            // destroys itself when the loop ends.
            managerGo.AddComponent<ForCoroutine>().StartForCoroutine(initialization, condition, increment, body, groupId, onCompleteCallback);
            // Registering OnComplete right after this returns is in time, because the coroutine
            // always yields before invoking the callback.
            return onCompleteCallback;
        }

        /// <summary>
        /// Executes a method while a condition is met.<br/> 
        /// Does not block the execution of the program.<br/>
        /// This method behaves like a while loop in coroutine form.
        /// </summary>
        /// <param name="conditon">Function that will condition the execution of the bodies.</param>
        /// <param name="body">Methods to be executed while the condition is met.
        /// If you want to insert a delay within these methods, you can do so using <see cref="EasyCor.Delay_While(TimeSpan)"/> or <see cref="EasyCor.Delay_While(float)"/> as a value in this array.</param>
        /// <returns>Interface with a method to be executed when this routine ends.</returns>
        public static IOnCompleteCallback While(Func<bool> conditon, params Action[] body)
        {
            GrabManager();
            // Same claiming of delay actions as in For, here for Delay_While markers.
            var groupId = WaitingTimeManager.InitializeWaitingTimes(body);
            var onCompleteCallback = new OnCompleteCallback();
            // One WhileCoroutine component per call, removed when the loop ends.
            managerGo.AddComponent<WhileCoroutine>().StartWhileCoroutine(conditon, body, groupId, onCompleteCallback);
            return onCompleteCallback;
        }

        /// <summary>
        /// Sets a delay within an argument of a <see cref="EasyCor.For"/> loop.<br/> 
        /// Does not block the execution of the program.
        /// </summary>
        /// <param name="waitingTime">Time of the delay.</param>
        /// <returns>Pointer to the method that will run the delay.</returns>
        public static Action<int> Delay_For(TimeSpan waitingTime)
        {
            // Each call returns a new delegate instance that serves as its own lookup key. Pass it
            // directly as one of the For bodies.
            return WaitingTimeManager.CreateWaitingTimeInt(waitingTime);
        }

        /// <summary>
        /// Sets a delay within an argument of a <see cref="EasyCor.For"/> loop.<br/> 
        /// Does not block the execution of the program.
        /// </summary>
        /// <param name="seconds">Time of the delay in seconds.</param>
        /// <returns>Pointer to the method that will run the delay.</returns>
        public static Action<int> Delay_For(float seconds)
        {
            // Seconds become a TimeSpan here. Example: 0.5f gives 500 ms.
            return WaitingTimeManager.CreateWaitingTimeInt(TimeSpan.FromSeconds((double) seconds));
        }

        /// <summary>
        /// Sets a delay within an argument of a <see cref="EasyCor.While"/> loop.<br/> 
        /// Does not block the execution of the program.
        /// </summary>
        /// <param name="waitingTime">Time of the delay.</param>
        /// <returns>Pointer to the method that will run the delay.</returns>
        public static Action Delay_While(TimeSpan waitingTime)
        {
            return WaitingTimeManager.CreateWaitingTime(waitingTime);
        }

        /// <summary>
        /// Sets a delay within an argument of a <see cref="EasyCor.While"/> loop.<br/> 
        /// Does not block the execution of the program.
        /// </summary>
        /// <param name="seconds">Time of the delay in seconds.</param>
        /// <returns>Pointer to the method that will run the delay.</returns>
        public static Action Delay_While(float seconds)
        {
            // Same conversion as Delay_For, producing a parameterless marker for While bodies.
            return WaitingTimeManager.CreateWaitingTime(TimeSpan.FromSeconds((double) seconds));
        }

        /// <summary>
        /// Called from the manager's OnDestroy.
        /// </summary>
        internal static void ManagerWasDestroyed() => managerWasDestroyed = true;

        private static void GrabManager()
        {
            if (managerWasDestroyed)
            {
                throw new InvalidOperationException(MANAGER_WAS_DESTROYED_ERR_MSG);
            }

            // The manager is created lazily on the first For or While call and reused afterwards.
            if (!isManagerInScene)
            {
                managerGo = new GameObject(COROUTINE_MANAGER_GO_NAME);
                managerGo.AddComponent<ParallelSceneManager>();
                isManagerInScene = true;
            }
        }

        public static class ManageFlow
        {
            /// <summary>
            /// Allows you to exit the current routine, similar to a <see langword="break"/> statement within a <see langword="while"/> or <see langword="for"/> loop.
            /// </summary>
            public static void Break()
            {
                // Control flow works by exception, which the loop coroutines catch around each
                // body. Called outside a body, it propagates like any other exception.
                throw new ManageFlowBreakException();
            }
            /// <summary>
            /// Allows you to skip to the next iteration of the current routine, similar to a <see langword="continue"/> statement within a <see langword="while"/> or <see langword="for"/> loop.
            /// </summary>
            public static void Continue()
            {
                // Skips the remaining bodies of the current pass. In For, the increment still
                // runs.
                throw new ManageFlowContinueException();
            }
        }
    }

    /// <summary>
    /// Used to trigger the break functionality in a <see cref="EasyCor.For"/> or <see cref="EasyCor.While"/> loop. <br/> 
    /// Similar to a <see langword="break"/> statement within a <see langword="while"/> or <see langword="for"/> loop.
    /// </summary>
    public class ManageFlowBreakException : Exception { }

    /// <summary>
    /// Used to trigger the continue functionality in a <see cref="EasyCor.For"/> or <see cref="EasyCor.While"/> loop. <br/> 
    /// Similar to a <see langword="continue"/> statement within a <see langword="while"/> or <see langword="for"/> loop.
    /// </summary>
    public class ManageFlowContinueException : Exception { }
}
