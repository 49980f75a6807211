/*
 * Message item for a received life, shown with the received-life prefab.
 */
using UnityEngine;


public class FbReceivedLifeMessage : FbMessage
{
    public FbReceivedLifeMessage(string messageId, string date, FbUser fbUser) : base(messageId, date, fbUser, "Messages/FBReceivedLifeMessageGO")
    {
    }
}
