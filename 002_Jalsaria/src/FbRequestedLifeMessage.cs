/*
 * Message item for a friend's life request, using the requested-life prefab.
 */
using UnityEngine;


public class FbRequestedLifeMessage : FbMessage
{
    public FbRequestedLifeMessage(string messageId, string date, FbUser fbUser) : base(messageId, date, fbUser, "Messages/FBRequestedLifeMessageGO")
    {
    }
}
