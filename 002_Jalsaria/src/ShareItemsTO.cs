/*
 * Describes one share request. A setter stores its inputs and sets SharingItem. Each getter throws
 * unless SharingItem includes that piece, so callers can read only what the chosen mode provides.
 */
using System;
using UnityEngine;

public class ShareItemsTO
{
    private Texture2D imageToShare;
    private string imageName;
    private string imagePath;
    private string messageToShare;

    public ShareItemsTO() { }

    /// <summary>
    /// The last setter called decides the mode. Values from earlier calls stay in the fields, but
    /// their getters throw if the new mode excludes them.
    /// </summary>
    public SharingItems SharingItem { get; private set; }

    public void ShareOnlyTexture(Texture2D image, string imageName)
    {
        imageToShare = image;
        this.imageName = imageName;
        SharingItem = SharingItems.OnlyTexture;
    }

    public void ShareOnlyImage(string imagePath)
    {
        this.imagePath = imagePath;
        SharingItem = SharingItems.OnlyImage;
    }

    public void ShareOnlyText(string message)
    {
        messageToShare = message;
        SharingItem = SharingItems.OnlyMessage;
    }

    public void ShareTextureAndText(Texture2D image, string imageName, string message)
    {
        // This reuses the single setters, which each set their own mode, so the combined mode must
        // be assigned last.
        ShareOnlyTexture(image, imageName);
        ShareOnlyText(message);
        SharingItem = SharingItems.TextureAndMessage;
    }

    public void ShareImageAndText(string imagePath, string message)
    {
        ShareOnlyImage(imagePath);
        ShareOnlyText(message);
        SharingItem = SharingItems.ImageAndMessage;
    }
    

    public Texture2D GetTextureToShare()
    {
        // Example: after ShareOnlyImage the mode is OnlyImage, so this throws instead of returning
        // a texture.
        if (SharingItem != SharingItems.OnlyTexture && SharingItem != SharingItems.TextureAndMessage)
            throw new Exception("Non è stata settata alcuna texture da sharare");
        return imageToShare;
    }

    public string GetImageNameToShare()
    {
        if (SharingItem != SharingItems.OnlyTexture && SharingItem != SharingItems.TextureAndMessage)
            throw new Exception("Non è stata settata alcuna texture da sharare");
        return imageName;
    }

    public string GetImagePathToShare()
    {
        if (SharingItem != SharingItems.OnlyImage && SharingItem != SharingItems.ImageAndMessage)
            throw new Exception("Non è stata settata alcuna immagine da sharare");
        return imagePath;
    }

    public string GetMessageToShare()
    {
        // Valid for all three modes that include a message.
        if (SharingItem != SharingItems.OnlyMessage && SharingItem != SharingItems.ImageAndMessage && SharingItem != SharingItems.TextureAndMessage)
            throw new Exception("Non è stata settato alcun messaggio da sharare");
        return messageToShare;
    }

    /// <summary>
    /// OnlyTexture and TextureAndMessage hold a Texture2D that the command encodes; OnlyImage and
    /// ImageAndMessage hold a ready file path.
    /// </summary>
    public enum SharingItems
    {
        OnlyTexture,
        OnlyImage,
        OnlyMessage,
        TextureAndMessage,
        ImageAndMessage
    }
}
