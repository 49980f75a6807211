/*
 * Public entry point for running actions on background threads and for sending actions back to
 * Unity's main thread. Each single operation is wrapped in an AsyncWorker and kept in a locked
 * list until its completion hook removes it. Main-thread work is queued to the SyncDispatcher
 * component that the static constructor creates.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace ObreMex.EasyAsync
{
    public static class EasyAsync
    {
        private const string EASY_ASYNC_GO_NAME = "[EasyAsync]";

        private static GameObject                easyAsyncGo;
        private static readonly List<AsyncWorker> asyncWorkers;
         
        /// <summary>
        /// Runs on first use of the class; Unity only allows GameObjects to be created on the main
        /// thread, so the first call must come from there.
        /// </summary>
        static EasyAsync()
        {
            asyncWorkers  = new System.Collections.Generic.List<AsyncWorker>();
            easyAsyncGo   = new GameObject(EASY_ASYNC_GO_NAME);
            easyAsyncGo.AddComponent<SyncDispatcher>();
        }

        public static void StartAsyncOperation(Action asyncOperation, Action onCompleteSyncCallback = null)
        {              
            AsyncWorker worker = new AsyncWorker(asyncOperation, onCompleteSyncCallback);
            worker.SetWorkCompletedCallback(() => {
                lock (asyncWorkers)
                {
                    asyncWorkers.Remove(worker);
                }
            });
            lock (asyncWorkers)
            {
                asyncWorkers.Add(worker);
            }
            worker.Start();
        }

        public static IAsyncOperationSet AsyncOperationSet()
        {
            return new AsyncOperationSet();
        }

        public static void WaitForSyncOperation(Action syncOperation)
        {
            SyncDispatcher.DispatchAndWaitCompletion(syncOperation);
        }

        public static void SyncOperation(Action syncOperation)
        {
            SyncDispatcher.Dispatch(syncOperation);
        }

        /// <summary>
        /// Blocks whichever thread calls it; called on the main thread, it stalls the frame.
        /// </summary>
        public static void Wait(float seconds)
        {
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(seconds));
        }
    }
}
