/*
 * Pairs an action with a time in seconds. Timer and Timeline compare that time with the seconds
 * elapsed since the timer started or was last reset.
 */
using System;
using UnityEngine;

namespace ObreMex.Utils.Async
{
	public class DefferedTask
	{
		#region variables
		public System.Action Task { get; set; }
		public float Time { get; set; }
		#endregion

		#region public
		public DefferedTask(System.Action task, float time)
		{
			Task = task;
			Time = time;
		}
		#endregion
	}
}
