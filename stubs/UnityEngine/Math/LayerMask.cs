// Stand-in for the Unity engine: LayerMask, layer names to layer numbers, read from the project's layer table
// (Unity's Tags and Layers settings), which the start declares.
using System.Collections.Generic;

namespace UnityEngine
{
	public struct LayerMask
	{
		// Built-in layers; the project's own (8..31) come from the declared table.
		static readonly string[] builtIn = { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI" };
		static readonly string[] layers = new string[32];

		static LayerMask() { DeclareLayers(new Dictionary<int, string>()); }

		// The project's layer table: its user layers by number.
		public static void DeclareLayers(IDictionary<int, string> userLayers)
		{
			for (int i = 0; i < layers.Length; i++) layers[i] = i < builtIn.Length ? builtIn[i] : "";
			foreach (KeyValuePair<int, string> layer in userLayers) layers[layer.Key] = layer.Value;
		}

		// -1 for a name the table lacks, as the engine answers.
		public static int NameToLayer(string layerName)
		{
			if (string.IsNullOrEmpty(layerName)) return -1;
			return System.Array.IndexOf(layers, layerName);
		}
	}
}
