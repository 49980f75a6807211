/*
 * Builds the turned texture in a new pixel array, so the source is left as it is, and passes a new
 * TextureObject with the turned size to the callback instead of returning it.
 */
using System;
using UnityEngine;

/// <summary>
/// Turns a texture by a quarter, half or three quarters of a turn, into a new TextureObject.
/// </summary>
public class TextureRotator : TextureBase
{
    public enum ROTATION_DEGREES
    {
        CLOCKWISE_90 = 90,
        CLOCKWISE_180 = 180,
        CLOCKWISE_270 = 270
    }

    /// <summary>
    /// Any other value hands back a copy of the texture unturned.
    /// </summary>
    public static void RotateTexture(TextureObject texture, ROTATION_DEGREES rotation, Action<TextureObject> onRotationCompleted)
    {
        int width = texture.Size.Width;
        int height = texture.Size.Height;
        bool sidesSwap = rotation == ROTATION_DEGREES.CLOCKWISE_90 || rotation == ROTATION_DEGREES.CLOCKWISE_270;
        int newWidth = sidesSwap ? height : width;
        int newHeight = sidesSwap ? width : height;

        // The array needs width * height pixels for every rotation, since a quarter turn only
        // swaps the two sides.
        Color32[] rotated = new Color32[width * height];
        for (int y = 0; y < height; y++)
        {
            for (int x = 0; x < width; x++)
            {
                int newX = x;
                int newY = y;
                switch (rotation)
                {
                    case ROTATION_DEGREES.CLOCKWISE_90:
                        // Example for a texture 3 wide and 2 high: source pixel (0, 0) goes to (0,
                        // 2) of the 2 wide, 3 high result, which is index 2 * 2 + 0 = 4.
                        newX = y;
                        newY = width - 1 - x;
                        break;
                    case ROTATION_DEGREES.CLOCKWISE_180:
                        newX = width - 1 - x;
                        newY = height - 1 - y;
                        break;
                    case ROTATION_DEGREES.CLOCKWISE_270:
                        newX = height - 1 - y;
                        newY = x;
                        break;
                }
                // Rows of the result are newWidth long; when the sides do not swap, newWidth
                // equals width.
                rotated[newY * newWidth + newX] = texture.PixelArray[y * width + x];
            }
        }

        TextureObject result = new TextureObject()
        {
            PixelArray = rotated,
            Size = new TextureObject.TextureSize() { Width = newWidth, Height = newHeight }
        };

        if (onRotationCompleted != null)
            onRotationCompleted(result);
    }
}
