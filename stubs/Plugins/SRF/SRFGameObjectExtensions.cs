// Stand-in for SRF (Stompy Robot Framework): the GameObject extension the game calls, SetLayerRecursive.
using UnityEngine;

namespace SRF
{
	public static class SRFGameObjectExtensions
	{
		// Puts the object and everything below it on the layer.
		public static void SetLayerRecursive(this GameObject o, int layer)
		{
			o.layer = layer;
			for (int i = 0; i < o.transform.childCount; i++) o.transform.GetChild(i).gameObject.SetLayerRecursive(layer);
		}
	}
}
