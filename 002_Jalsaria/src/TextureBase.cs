using System;
using UnityEngine;

/// <summary>
/// Base of the texture workers: turns a finished TextureObject into a Texture2D.
/// </summary>
public class TextureBase
{
    public static void DrawTexture(TextureObject textureObject, Action<Texture2D> onTextureDrawn, TextureFormat textureFormat)
    {
        Texture2D texture = new Texture2D(textureObject.Size.Width, textureObject.Size.Height, textureFormat, false);
        texture.SetPixels(Array.ConvertAll(textureObject.PixelArray, pixel => (Color)pixel));
        texture.Apply();

        if (onTextureDrawn != null)
            onTextureDrawn(texture);
    }
}
