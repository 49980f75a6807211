/*
 * Read-only pair of world positions for the tutorial hand, given directly or looked up from two
 * gameplay elements.
 */
using UnityEngine;

public class ShowManoTutorialTO
{
    public Vector3 StartPosition
    {
        get;
        private set;
    }
    public Vector3 DestinationPosition
    {
        get;
        private set;
    }

    /// <summary>
    /// Reads the elements' positions once, at construction; later movement of those objects does
    /// not change these values.
    /// </summary>
    public ShowManoTutorialTO(GameplayElement partenza, GameplayElement destinazione)
    {
        StartPosition = GetPositionByGpElements(partenza);
        DestinationPosition = GetPositionByGpElements(destinazione);
    }
    public ShowManoTutorialTO(Vector3 partenza, Vector3 destinazione)
    {
        StartPosition = partenza;
        DestinationPosition = destinazione;
    }

    private Vector3 GetPositionByGpElements(GameplayElement element)
    {
        return GPElementGOsFinder.GetGPElement(element).transform.position;
    }

}
