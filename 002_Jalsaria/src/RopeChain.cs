/*
 * Represents one link of a rope: a Rigidbody2D whose DistanceJoint2D connects to the body before
 * it. Three setPreviousChain overloads take the connected body and anchor from a plain body, a
 * RopeStartTarget or a previous link. For any link not flagged as first, the anchor is then
 * replaced by this link's own connectedAnchorPoint. Components are cached in Awake, which runs
 * when an active object is instantiated, so the setters need an instantiated link.
 */
using UnityEngine;

[RequireComponent(typeof(Rigidbody2D))]
[RequireComponent(typeof(DistanceJoint2D))]
public class RopeChain : MonoBehaviour
{
    [HideInInspector]
    public Rigidbody2D myRigidbody2D;

    /// <summary>
    /// connectedAnchorPoint is the joint anchor for links that are not first.
    /// anchorPointForSuccessiveChain is the anchor the next link connects to. Ropator adds the
    /// absolute x values of both to get the length of one link.
    /// </summary>
    public Vector3 connectedAnchorPoint, anchorPointForSuccessiveChain;

    private DistanceJoint2D distanceJoint2D;
    private Rigidbody2D previousChain;
    private MeshRenderer myRenderer;

    private bool isFirstChainObj;
    
    private void Awake()
    {
        distanceJoint2D = GetComponent<DistanceJoint2D>();
        myRigidbody2D = GetComponent<Rigidbody2D>();
        myRenderer = GetComponent<MeshRenderer>();
    }

    public float getHingeJointAnchorPoint_X()
    {
        return connectedAnchorPoint.x;
    }

    public void setGOName(string goName)
    {
        this.name = goName;
    }

    /// <summary>
    /// This must be called before setPreviousChain, or the anchor taken from the target is
    /// overwritten.
    /// </summary>
    public void setAsFirstChainObj()
    {
        this.isFirstChainObj = true;
    }

    public void setPreviousChain(Rigidbody2D previousRigidBody)
    {
        distanceJoint2D.connectedBody = previousRigidBody;
        distanceJoint2D.connectedAnchor = Vector2.zero;

        if (!isFirstChainObj)
            distanceJoint2D.connectedAnchor = connectedAnchorPoint;
    }

    public void setPreviousChain(RopeStartTarget ropeStartTarget)
    {
        distanceJoint2D.connectedBody = ropeStartTarget.myRigidbody2D;
        distanceJoint2D.connectedAnchor = ropeStartTarget.ropeAnchorPoint;

        if (!isFirstChainObj)
            distanceJoint2D.connectedAnchor = connectedAnchorPoint;
    }

    public void setPreviousChain(RopeChain previousRopeChain)
    {
        distanceJoint2D.connectedBody = previousRopeChain.myRigidbody2D;
        distanceJoint2D.connectedAnchor = previousRopeChain.anchorPointForSuccessiveChain;

        if (!isFirstChainObj)
            distanceJoint2D.connectedAnchor = connectedAnchorPoint;
    }
    
    /// <summary>
    /// Needs a MeshRenderer on the link, since Awake caches it.
    /// </summary>
    public void setVisible(bool visibility)
    {
        myRenderer.enabled = visibility;
    }
}
