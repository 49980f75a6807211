/*
 * Base for message items tied to a Facebook user. Each subclass supplies a Resources prefab path,
 * and CreateViewGO instantiates that prefab and gives its FbMessageView the message id and user.
 */
using UnityEngine;

public abstract class FbMessage : MessageItem
{
	private readonly FbUser fbUser;
	private readonly string viewPrefabPath;
	private readonly string messageId;
	
	
    public FbMessage(string messageId, string date, FbUser fbUser, string viewPrefabPath) : base(messageId, date)
    {
        this.messageId = messageId;
        this.fbUser = fbUser;
        this.viewPrefabPath = viewPrefabPath;
    }

    public override GameObject CreateViewGO()
    {
        // The prefab must exist at the path under Resources and carry an FbMessageView component.
        var viewGO = (GameObject)Object.Instantiate(Resources.Load(viewPrefabPath));
        viewGO.GetComponent<FbMessageView>().Initialize(messageId, fbUser);
        return viewGO;
    }
}
