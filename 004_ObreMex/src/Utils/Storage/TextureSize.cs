/*
 * Serializable width and height pair stored inside BinaryTextureInfo.
 */
using UnityEngine;

namespace ObreMex.Utils.Storage
{
    [System.Serializable]
    public class TextureSize {
        public int Width { get; set; }
        public int Height { get; set; }
    }
}
