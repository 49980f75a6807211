/*
 * Command that shares what the injected ShareItemsTO describes: text, an image file path, or a
 * texture that is first written to disk as a JPG.
 */
using System.IO;
using Jalsaria.Utility.Social;
using strange.extensions.command.impl;
using UnityEngine;

public class ShareItemsCommand : Command
{
    private const string CHOOSER_TEXT = "";
    
    [Inject]
    public ShareItemsTO shareItemsTO { get; set; }

    public ShareItemsCommand() { }

    public override void Execute()
    {
        // Texture modes and image-path modes share one branch each, because GetImagePath resolves
        // both into a file path.
        switch (shareItemsTO.SharingItem)
        {
            case ShareItemsTO.SharingItems.OnlyMessage:
                P31GlobalSharetor.ShareText(shareItemsTO.GetMessageToShare(), string.Empty);
                break;
            case ShareItemsTO.SharingItems.OnlyTexture:
            case ShareItemsTO.SharingItems.OnlyImage:
                P31GlobalSharetor.ShareImage(GetImagePath(), string.Empty);
                break;
            case ShareItemsTO.SharingItems.TextureAndMessage:
            case ShareItemsTO.SharingItems.ImageAndMessage:
                P31GlobalSharetor.ShareImageAndText(GetImagePath(), shareItemsTO.GetMessageToShare(), string.Empty);
                break;
        }
    }

    string GetImagePath()
    {
        string imagePath;
        
        if (shareItemsTO.SharingItem == ShareItemsTO.SharingItems.OnlyTexture || shareItemsTO.SharingItem == ShareItemsTO.SharingItems.TextureAndMessage)
        {
            // Example: the persistent data path plus an image name "shot.jpg" gives the file to
            // write, and an existing file with that name is replaced.
            imagePath = Path.Combine(Application.persistentDataPath, shareItemsTO.GetImageNameToShare());
            SaveJpgImageOnDisk(imagePath);
        }
        else
        {
            // Image modes already hold a path, so nothing is written.
            imagePath = shareItemsTO.GetImagePathToShare();
        }

        return imagePath;
    }
    
    void SaveJpgImageOnDisk(string path)
    {
        var bytes = shareItemsTO.GetTextureToShare().EncodeToJPG();
        File.WriteAllBytes(path, bytes);
    }
}
