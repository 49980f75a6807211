// Stand-in for the Unity engine (Unity Ads): ShowOptions, the callback told how the ad ended.
using System;

namespace UnityEngine.Advertisements
{
	public class ShowOptions
	{
		public Action<ShowResult> resultCallback { get; set; }
	}
}
