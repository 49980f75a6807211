/*
 * Makes new RGBA32 textures from an existing one by cropping, mirroring or changing contrast,
 * leaving the source unchanged. Each method reads the pixels as a Color array, indexed row by row
 * from the bottom-left corner. It then writes the result through SetPixels and calls Apply.
 */
using UnityEngine;

namespace ObreMex.Utils.Textures
{
    public static class TexturesManipulator
    {
        public static Texture2D CropTexture(Texture2D originalTexture, Rect cropRect)
        {
            // Clamping keeps the rectangle inside the texture: on a 100 by 50 texture, x = 90 with
            // width = 30 gives a width of 10, and a negative y becomes 0.
            cropRect.x = Mathf.Clamp(cropRect.x, 0, originalTexture.width);
            cropRect.width = Mathf.Clamp(cropRect.width, 0, originalTexture.width - cropRect.x);
            cropRect.y = Mathf.Clamp(cropRect.y, 0, originalTexture.height);
            cropRect.height = Mathf.Clamp(cropRect.height, 0, originalTexture.height - cropRect.y);

            // An empty rectangle, or one fully outside the texture, yields null rather than a
            // zero-sized texture.
            if (cropRect.height <= 0 || cropRect.width <= 0)
            {
                return null;
            }
            var cropTexture = new Texture2D((int) cropRect.width, (int) cropRect.height, TextureFormat.RGBA32, false);
            Color[] actualColors = originalTexture.GetPixels((int) cropRect.x, (int) cropRect.y, (int) cropRect.width, (int) cropRect.height);
            cropTexture.SetPixels(actualColors);
            cropTexture.Apply();

            return cropTexture;
        }
    
        public static Texture2D MirrorTexture(Texture2D originalTexture, bool horizontal, bool vertical)
        {
            Texture2D mirrorTexture = new Texture2D(originalTexture.width, originalTexture.height, TextureFormat.RGBA32, false);

            Color[] originalPixels = originalTexture.GetPixels(0);
            // Read only to get an array of the right length, which is then fully overwritten.
            Color[] mirrorPixels = mirrorTexture.GetPixels(0);

            for (int j = 0; j < originalTexture.height; j++)
            {
                for (int i = 0; i < originalTexture.width; i++)
                {
                    // With width 4, column 0 goes to column 3 and column 3 to column 0; each flag
                    // flips its own axis on its own.
                    int mirrorX = horizontal ? mirrorTexture.width - 1 - i : i;
                    int mirrorY = vertical ? mirrorTexture.height - 1 - j : j;

                    mirrorPixels[mirrorY * mirrorTexture.width + mirrorX] = originalPixels[j * originalTexture.width + i];
                }
            }

            mirrorTexture.SetPixels(mirrorPixels, 0);
            mirrorTexture.Apply();

            return mirrorTexture;
        }

        public static Texture2D ChangeTextureContrast(Texture2D originalTexture, float power)
        {
            // A negative power falls back to 1, which leaves every channel unchanged.
            if (power < 0)
            {
                power = 1;
            }

            Texture2D resultTexture = new Texture2D(originalTexture.width, originalTexture.height, TextureFormat.RGBA32, false);

            Color[] origianlColors = originalTexture.GetPixels(0);
            Color[] resultColors = resultTexture.GetPixels(0);

            float[] avergeRgb = new float[3];

            foreach (Color c in origianlColors)
            {
                avergeRgb[0] += c.r;
                avergeRgb[1] += c.g;
                avergeRgb[2] += c.b;
            }

            // Mean red, green and blue over all pixels; the code below reshapes each channel's
            // distance from its mean.
            avergeRgb[0] = avergeRgb[0] / origianlColors.Length;
            avergeRgb[1] = avergeRgb[1] / origianlColors.Length;
            avergeRgb[2] = avergeRgb[2] / origianlColors.Length;

            for (int i = 0; i < origianlColors.Length; i++)
            {
                var originalColor = origianlColors[i];
                float diffR = originalColor.r - avergeRgb[0];
                float diffG = originalColor.g - avergeRgb[1];
                float diffB = originalColor.b - avergeRgb[2];

                // Raising the distance, which is at most 1, to the power keeps its sign: 0.5
                // becomes 0.25 with power 2, lowering contrast, and about 0.71 with power 0.5,
                // raising it.
                diffR = Mathf.Pow(Mathf.Abs(diffR), power) * Mathf.Sign(diffR);
                diffG = Mathf.Pow(Mathf.Abs(diffG), power) * Mathf.Sign(diffG);
                diffB = Mathf.Pow(Mathf.Abs(diffB), power) * Mathf.Sign(diffB);

                resultColors[i] = new Color(
                    avergeRgb[0] + diffR,
                    avergeRgb[1] + diffG,
                    avergeRgb[2] + diffB,
                    originalColor.a
                    );
            }

            resultTexture.SetPixels(resultColors, 0);
            resultTexture.Apply();

            return resultTexture;
        }
    }
}
