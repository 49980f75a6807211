/*
 * Runs one action on its own thread, then sends its optional callback to the main thread through
 * EasyAsync and blocks until that callback has run. After that it calls a work-completed hook on
 * the worker thread. If the operation throws, the exception is rethrown on the main thread and
 * neither callback runs.
 */
using System;
using System.Threading;

namespace ObreMex.EasyAsync
{
    internal class AsyncWorker
    {
        private Action asyncOperation;
        private Action onCompleteCallback;
        private Action onWorkCompletedCallback;
        private Thread thread;

        public AsyncWorker(Action asyncOperation, Action onCompleteCallback = null)
        {
            this.asyncOperation = asyncOperation;
            this.onCompleteCallback = onCompleteCallback;
            thread = new Thread(AsyncWork);
        }

        public void Start()
        {
            thread.Start();
        }

        /// <summary>
        /// Set this before Start, because the worker thread reads it after the operation returns.
        /// </summary>
        public void SetWorkCompletedCallback(Action onWorkCompletedCallback)
        {
            this.onWorkCompletedCallback = onWorkCompletedCallback;
        }

        private void AsyncWork()
        {
            try
            {
                asyncOperation();

                if (onCompleteCallback != null)
                {
                    EasyAsync.WaitForSyncOperation(() => onCompleteCallback());
                }

                if (onWorkCompletedCallback != null)
                {
                    onWorkCompletedCallback();
                }                            
            }
            catch (Exception e)
            {
                EasyAsync.SyncOperation(() => throw e);
            }
        }
    }
}
