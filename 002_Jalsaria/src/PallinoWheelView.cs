/*
 * Holds a pallino's two 2D colliders for lookup and lets callers change its mesh sorting order.
 */
using UnityEngine;

public class PallinoWheelView : MonoBehaviour, IOrderInLayerChanger
{
	public Collider2D pallinoCollider;
	public Collider2D soundCollider;
	private MeshRenderer meshRenderer;
	private int defaultOrderInLayer;

	void Awake () 
	{
		meshRenderer = GetComponent<MeshRenderer> ();
		// Captured in Awake so that SetDefaultOrderInLayer can undo any SetOrderInLayer call.
		defaultOrderInLayer = meshRenderer.sortingOrder;
	}

	public void SetOrderInLayer(int orderInLayer)
	{
		meshRenderer.sortingOrder = orderInLayer;
	}

	public void SetDefaultOrderInLayer()
	{
		meshRenderer.sortingOrder = defaultOrderInLayer;
	}

	public Collider2D GetPallinoCollider()
	{
		return pallinoCollider;
	}

	public Collider2D GetSoundCollider()
	{
		return soundCollider;
	}
}
