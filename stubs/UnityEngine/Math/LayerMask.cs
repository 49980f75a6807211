// Stand-in for the Unity engine: LayerMask, layer names to layer numbers.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		// Built-in layers; a project layer gets the next free number (8..31) the first time it is named.
		static readonly List<string> layers = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };

		public static int NameToLayer(string layerName)
		{
			if (string.IsNullOrEmpty(layerName)) return -1;
			int i = layers.IndexOf(layerName);
			if (i >= 0) return i;
			if (layers.Count >= 32) return -1;
			layers.Add(layerName);
			return layers.Count - 1;
		}
	}
}
