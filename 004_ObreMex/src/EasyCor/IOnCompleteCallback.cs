/*
 * Contract for objects that take an action to run when their work completes.
 */
using System;

namespace ObreMex.EasyCor
{
	public interface IOnCompleteCallback
	{
		void OnComplete(Action OnCompleteCallback);
	}
}
