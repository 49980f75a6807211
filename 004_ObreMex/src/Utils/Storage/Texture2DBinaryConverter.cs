/*
 * Turns encoded image bytes into a Texture2D and encodes textures as JPG or PNG bytes.
 */
using UnityEngine;

namespace ObreMex.Utils.Storage
{
    public static class Texture2DBinaryConverter
    {
        public static bool TryCreateTextureFromBytes(int textureWidth, int textureHeight, TextureFormat textureFormat,
                                                     byte[] textureBytes, out Texture2D createdTexture, bool activateMipmap = false)
        {
            createdTexture = new Texture2D(textureWidth, textureHeight, textureFormat, activateMipmap);
            // LoadImage decodes PNG or JPG data, resizes the texture to fit the image, and returns
            // false when the bytes cannot be decoded.
            return createdTexture.LoadImage(textureBytes);
        }
        
        public static byte[] GetJPGTextureBytes(Texture2D texture)
        {
            return texture.EncodeToJPG();
        }

        public static byte[] GetJPGTextureBytes(Texture texture)
        {
            // The cast throws InvalidCastException for any Texture that is not a Texture2D.
            return GetJPGTextureBytes((Texture2D) texture);
        }

        public static byte[] GetPNGTextureBytes(Texture2D texture)
        {
            return texture.EncodeToPNG();
        }

        public static byte[] GetPNGTextureBytes(Texture texture)
        {
            return GetPNGTextureBytes((Texture2D) texture);
        }
    }
}
