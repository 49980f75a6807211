/*
 * Contract for collecting actions, each with an optional completion callback, and then starting
 * all of them with one final callback.
 */
using System;

namespace ObreMex.EasyAsync
{
	public interface IAsyncOperationSet
	{
		IAsyncOperationSet AddAsyncOperation(Action asyncOperation, Action onCompleteSyncCallback = null);

		void StartAllOperations(Action allOperationCompletedSyncCallback = null);
	}
}
