/*
 * Base for tappable message rows that show a user's profile picture and first name plus a suffix.
 * Subclasses set textSuffix in Awake, and it must be set before Initialize builds the text.
 */
using UnityEngine;
using UnityEngine.UI;

public abstract class FbMessageView : MessageItemBaseView, IButton
{
    public Text msgText;
    public RawImage profileImage;

    protected FbUser fbUser;
    protected string messageId;
    protected string textSuffix;

    protected FbMessageView() { }


    public abstract void onTap();


    public void Initialize(string messageId, FbUser fbUser)
    {
        this.fbUser = fbUser;
        this.messageId = messageId;
        msgText.text = fbUser.FirstName + " " + textSuffix;
        profileImage.texture = fbUser.ProfilePicture;
    }
}
