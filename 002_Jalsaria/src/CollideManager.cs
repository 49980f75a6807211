/*
 * Tests 2D overlap areas against layer masks, reports whether anything was hit and which hit
 * object sits closest to this component's transform. The rectangle and circle queries both store
 * their hits in the shared colliders field and pass them to the same nearest-by-distance scan.
 */
using UnityEngine;

public class CollideManager : MonoBehaviour {

	private const int ZERO = 0;

	private Collider2D[] colliders;

	// Use this for initialization
	void Start () {
		colliders = new Collider2D[ZERO];
	}

	public bool hasCollidedRect(Vector2 upLeftCorner, Vector2 downRightCorner, int layerMask, out GameObject closestCollided) {
	
		bool hasCollided = false;
		closestCollided = null;


		colliders = Physics2D.OverlapAreaAll (upLeftCorner, downRightCorner, layerMask);
		if (colliders.Length > ZERO) {
			hasCollided = true;
			closestCollided = calculateClosestGO (colliders);
		}

		return hasCollided;
	}


	public bool hasCollidedCircle(Vector2 point, float radius, int layerMask, out GameObject closestCollided) {

		bool hasCollided = false;
		closestCollided = null;

		colliders = Physics2D.OverlapCircleAll (point, radius, layerMask);

		if (colliders.Length > ZERO) {
			hasCollided = true;
			closestCollided = calculateClosestGO (colliders);
		}

		return hasCollided;
	}


	/// <summary>
	/// Ties keep the earlier collider because the comparison is strict; only an empty array yields
	/// null.
	/// </summary>
	private GameObject calculateClosestGO (Collider2D[] colliders) {
		GameObject closest = null;
		float distMin = float.MaxValue;

		foreach (Collider2D c in colliders) {
			float curr_dist = Vector2.Distance (transform.position, c.transform.position);
			if (curr_dist < distMin) {
				distMin = curr_dist;
				closest = c.gameObject;
			}
		}

		return closest;
	}

}
