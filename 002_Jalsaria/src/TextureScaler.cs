/*
 * Samples the source at evenly spaced points into a new array, leaving the source as it is, then
 * passes the new TextureObject to the callback. Mix runs on each channel, alpha included, and
 * blends along x before blending along y.
 */
using System;
using UnityEngine;

/// <summary>
/// Resizes a texture by a factor, into a new TextureObject.
/// </summary>
public class TextureScaler : TextureBase
{
    /// <summary>
    /// Each side is multiplied by the factor and rounded, never below one pixel; every new pixel
    /// is the bilinear mix of the four source pixels around it.
    /// </summary>
    public static void BilinearScale(TextureObject texture, float scalingFactor, Action<TextureObject> onScaleCompleted)
    {
        int width = texture.Size.Width;
        int height = texture.Size.Height;
        // Math.Round rounds halves to even, so 5 * 0.5 = 2.5 becomes 2. A factor that gives less
        // than half a pixel, such as 10 * 0.04 = 0.4, still leaves one pixel.
        int newWidth = Math.Max(1, (int)Math.Round(width * scalingFactor));
        int newHeight = Math.Max(1, (int)Math.Round(height * scalingFactor));

        // The ratio maps the first and last new pixels onto the first and last source pixels.
        // Scaling 4 wide to 7 gives 3 / 6 = 0.5, so new x = 3 samples source x = 1.5. A side of
        // one pixel gets 0 and samples only the first column or row.
        float ratioX = newWidth > 1 ? (float)(width - 1) / (newWidth - 1) : 0f;
        float ratioY = newHeight > 1 ? (float)(height - 1) / (newHeight - 1) : 0f;

        Color32[] scaled = new Color32[newWidth * newHeight];
        for (int y = 0; y < newHeight; y++)
        {
            float sourceY = y * ratioY;
            int y0 = (int)sourceY;
            // The clamp keeps the last sample from reading a row past the top edge.
            int y1 = Math.Min(y0 + 1, height - 1);
            float ty = sourceY - y0;

            for (int x = 0; x < newWidth; x++)
            {
                float sourceX = x * ratioX;
                int x0 = (int)sourceX;
                int x1 = Math.Min(x0 + 1, width - 1);
                float tx = sourceX - x0;

                Color32 bottomLeft = texture.PixelArray[y0 * width + x0];
                Color32 bottomRight = texture.PixelArray[y0 * width + x1];
                Color32 topLeft = texture.PixelArray[y1 * width + x0];
                Color32 topRight = texture.PixelArray[y1 * width + x1];
                scaled[y * newWidth + x] = new Color32(
                    Mix(bottomLeft.r, bottomRight.r, topLeft.r, topRight.r, tx, ty),
                    Mix(bottomLeft.g, bottomRight.g, topLeft.g, topRight.g, tx, ty),
                    Mix(bottomLeft.b, bottomRight.b, topLeft.b, topRight.b, tx, ty),
                    Mix(bottomLeft.a, bottomRight.a, topLeft.a, topRight.a, tx, ty));
            }
        }

        TextureObject result = new TextureObject()
        {
            PixelArray = scaled,
            Size = new TextureObject.TextureSize() { Width = newWidth, Height = newHeight }
        };

        if (onScaleCompleted != null)
            onScaleCompleted(result);
    }

    private static byte Mix(byte bottomLeft, byte bottomRight, byte topLeft, byte topRight, float tx, float ty)
    {
        float bottom = bottomLeft + (bottomRight - bottomLeft) * tx;
        float top = topLeft + (topRight - topLeft) * tx;
        // The result lies between the four inputs because tx and ty stay below 1, so the byte cast
        // cannot overflow.
        return (byte)Math.Round(bottom + (top - bottom) * ty);
    }
}
