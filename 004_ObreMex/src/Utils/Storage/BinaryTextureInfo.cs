/*
 * Holds a texture's bytes together with its format, encoding and size, in a form BinarySerializer
 * can write.
 */
using UnityEngine;

namespace ObreMex.Utils.Storage
{
    [System.Serializable]
    public class BinaryTextureInfo
    {
        public byte[] TextureData { get; set; }
        public TextureFormat Format { get; set; }
        public TextureEncoding Encoding { get; set; }
        public TextureSize Size { get; set; }
    }
}
