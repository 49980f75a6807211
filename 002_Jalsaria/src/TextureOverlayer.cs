using System;
using UnityEngine;

/// <summary>
/// Draws one texture onto another, in place: the background's pixels are changed and the
/// background is handed to the callback.
/// </summary>
public class TextureOverlayer : TextureBase
{
    /// <summary>
    /// Whose alpha decides what shows. ENABLED_TO_SFONDO: the background stays in front and the
    /// overlay shows only where the background is transparent (the webcam behind the cut-outs).
    /// ENABLED_TO_OVERLAY: the overlay goes in front and its own transparent parts show the
    /// background (stickers).
    /// </summary>
    public enum ALPHA
    {
        ENABLED_TO_SFONDO,
        ENABLED_TO_OVERLAY
    }

    /// <summary>
    /// The overlay is centred on (centerX, centerY), in background pixels from the bottom left.
    /// Parts falling outside the background are left out.
    /// </summary>
    public static void OverlayTextureFlat(TextureObject background, TextureObject overlay, int centerX, int centerY, ALPHA alpha, Action<TextureObject> onOverlayCompleted)
    {
        int bgWidth = background.Size.Width;
        int bgHeight = background.Size.Height;
        int ovWidth = overlay.Size.Width;
        int ovHeight = overlay.Size.Height;

        int startX = centerX - ovWidth / 2;
        int startY = centerY - ovHeight / 2;

        for (int y = 0; y < ovHeight; y++)
        {
            int bgY = startY + y;
            if (bgY < 0 || bgY >= bgHeight) continue;

            for (int x = 0; x < ovWidth; x++)
            {
                int bgX = startX + x;
                if (bgX < 0 || bgX >= bgWidth) continue;

                int bgIndex = bgY * bgWidth + bgX;
                Color32 bgPixel = background.PixelArray[bgIndex];
                Color32 ovPixel = overlay.PixelArray[y * ovWidth + x];

                background.PixelArray[bgIndex] = alpha == ALPHA.ENABLED_TO_OVERLAY
                    ? Over(ovPixel, bgPixel)
                    : Over(bgPixel, ovPixel);
            }
        }

        if (onOverlayCompleted != null)
            onOverlayCompleted(background);
    }

    /// <summary>
    /// The usual "over" blend of a front pixel on a back pixel.
    /// </summary>
    private static Color32 Over(Color32 front, Color32 back)
    {
        float frontAlpha = front.a / 255f;
        float backAlpha = back.a / 255f;
        float outAlpha = frontAlpha + backAlpha * (1f - frontAlpha);
        if (outAlpha <= 0f)
            return new Color32(0, 0, 0, 0);

        return new Color32(
            Blend(front.r, frontAlpha, back.r, backAlpha, outAlpha),
            Blend(front.g, frontAlpha, back.g, backAlpha, outAlpha),
            Blend(front.b, frontAlpha, back.b, backAlpha, outAlpha),
            (byte)Math.Round(outAlpha * 255f));
    }

    private static byte Blend(byte front, float frontAlpha, byte back, float backAlpha, float outAlpha)
    {
        float value = (front * frontAlpha + back * backAlpha * (1f - frontAlpha)) / outAlpha;
        return (byte)Mathf.Clamp((int)Math.Round(value), 0, 255);
    }
}
