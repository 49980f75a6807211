using UnityEngine;

/// <summary>
/// A texture as a plain pixel array, rows bottom to top as the engine keeps them, so it can be
/// worked on without a Texture2D.
/// </summary>
public class TextureObject
{
    public class TextureSize
    {
        public int Width { get; set; }
        public int Height { get; set; }
    }

    public Color32[] PixelArray { get; set; }
    public TextureSize Size { get; set; }
}
