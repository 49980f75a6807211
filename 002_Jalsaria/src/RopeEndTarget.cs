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
}
