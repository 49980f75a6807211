using UnityEngine;

/// <summary>
/// The object a rope ends on: its joint hangs it from the rope's last link.
/// </summary>
[RequireComponent(typeof(DistanceJoint2D))]
public class RopeEndTarget : MonoBehaviour
{
	private DistanceJoint2D distanceJoint2D;

	void Awake()
	{
		distanceJoint2D = GetComponent<DistanceJoint2D>();
	}

	public void setPreviousChain(RopeChain lastRopeChain)
	{
		distanceJoint2D.connectedBody = lastRopeChain.myRigidbody2D;
		distanceJoint2D.connectedAnchor = lastRopeChain.anchorPointForSuccessiveChain;
	}

	/// <summary>
	/// A second joint to the rope's start keeps this object within the rope's length of it, so the
	/// links never stretch past their own length; closer than that it moves freely.
	/// </summary>
	public void initDistanceJoint(RopeStartTarget ropeStartTarget, float ropeLength)
	{
		DistanceJoint2D maxDistanceJoint = gameObject.AddComponent<DistanceJoint2D>();
		maxDistanceJoint.connectedBody = ropeStartTarget.myRigidbody2D;
		maxDistanceJoint.connectedAnchor = ropeStartTarget.ropeAnchorPoint;
		maxDistanceJoint.distance = ropeLength;
		maxDistanceJoint.maxDistanceOnly = true;
	}
}
