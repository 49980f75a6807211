/*
 * Exposes a rope anchor point and caches this object's Rigidbody2D during Awake.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
public class RopeStartTarget : MonoBehaviour
{

	public Vector3 ropeAnchorPoint;
	
	[HideInInspector]
	public Rigidbody2D myRigidbody2D;

	void Awake()
	{
		// RequireComponent ensures a Rigidbody2D exists here.
		myRigidbody2D = gameObject.GetComponent<Rigidbody2D> ();
	}
}
