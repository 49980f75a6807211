/*
 * Groups several background operations and reports on the main thread when all of them have
 * finished. Each added operation raises a pending counter. StartAllOperations wraps each operation
 * in an AsyncWorker whose completion hook decrements that counter atomically. The worker that
 * brings the counter to zero runs the final callback through EasyAsync and waits for it to finish.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace ObreMex.EasyAsync
{
    internal class AsyncOperationSet : IAsyncOperationSet
    {
        private class SigleAsyncOperation
        {
            public Action AsyncOperation { get; private set; }
            public Action OnCompleteCallback { get; private set; }

            public SigleAsyncOperation(Action asyncOperation, Action onCompleteCallback)
            {
                AsyncOperation = asyncOperation;
                OnCompleteCallback = onCompleteCallback;
            }
        }

        private List<SigleAsyncOperation> operations = new List<SigleAsyncOperation>();
        private List<AsyncWorker> workers = new List<AsyncWorker>();

        /// <summary>
        /// Counts the operations that have not finished; worker threads decrement it only through
        /// Interlocked.
        /// </summary>
        private int pendingOperations = 0;
        private bool started = false;

        public IAsyncOperationSet AddAsyncOperation(Action asyncOperation, Action onCompleteSyncCallback = null)
        {
            operations.Add(new SigleAsyncOperation(asyncOperation, onCompleteSyncCallback));
            pendingOperations++;
            return this;
        }

        public void StartAllOperations(Action allOperationCompletedSyncCallback = null)
        {
            // A set runs only once; a second call throws instead of starting the operations again.
            if (started)
            {
                throw new Exception("Operation set already started!");
            }

            started = true;

            foreach (var operation in operations)
            {
                var worker = new AsyncWorker(operation.AsyncOperation, operation.OnCompleteCallback);
                worker.SetWorkCompletedCallback(() =>
                {
                    // Only the decrement that reaches zero fires the final callback, so it runs
                    // once. If no operations were added, no worker exists and the callback is
                    // never called.
                    if (Interlocked.Decrement(ref pendingOperations) == 0 && allOperationCompletedSyncCallback != null)
                    {
                        EasyAsync.WaitForSyncOperation(() => allOperationCompletedSyncCallback());
                    }
                    lock (workers)
                    {
                        workers.Remove(worker);
                    }
                });
                lock (workers)
                {
                    workers.Add(worker);
                }
                worker.Start();
            }
        }    
    }
}
