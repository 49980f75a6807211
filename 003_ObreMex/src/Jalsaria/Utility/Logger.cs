/*
 * Wraps Logga.Log with a fixed logger id and three levels: L1_NORMAL, L2_WARNING and L3_ERROR.
 * Once a target GameObject is given, either through the constructor or SetTarget, every call uses
 * the Logga overload that takes a target. Before that, the overload without a target is used.
 */
using UnityEngine;

namespace Jalsaria.Utility
{
	public class Logger
	{
		private readonly int loggerId;
		private GameObject target;
		/// <summary>
		/// Records whether a target was supplied, so even a null passed to SetTarget selects the
		/// targeted overload.
		/// </summary>
		private bool _targetSetted = false;
        
		public Logger (int id)
		{
			loggerId = id;
		}

		public Logger (int id, GameObject target) {
			loggerId = id;
			this.target = target;
			_targetSetted = true;
		}
	
		public void SetTarget(GameObject target) {
			this.target = target;
			_targetSetted = true;
		}
        
		public void Log (string message)	
		{
			if (_targetSetted) {
				Logga.Log(loggerId,message,target,LoggerLevel.L1_NORMAL);
			} else {
				Logga.Log(loggerId,message,LoggerLevel.L1_NORMAL);
			}
		}
        
		public void LogWarning (string message)
		{
			if (_targetSetted) {
				Logga.Log(loggerId,message,target,LoggerLevel.L2_WARNING);
			} else {
				Logga.Log(loggerId,message,LoggerLevel.L2_WARNING);
			}
		}
        
		public void LogError (string message)
		{
			if (_targetSetted) {
				Logga.Log(loggerId,message,target,LoggerLevel.L3_ERROR);
			} else {
				Logga.Log(loggerId,message,LoggerLevel.L3_ERROR);
			}
		}
	}
}
