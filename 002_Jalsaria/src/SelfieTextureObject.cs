/*
 * Input for SelfieDrawer: a background texture with its scene size, plus elements with scene
 * positions that are drawn over it in list order.
 */
using System.Collections.Generic;
using UnityEngine;

public class SelfieTextureObject
{
    public class Background
    {
        public TextureObject Texture { get; set; }
        public Vector2 GoSize { get; set; }
    }

    public class DrawableElement
    {
        public TextureObject Texture { get; set; }
        public Vector2 GoPosition { get; set; }
        public bool IsAlphaEnabled { get; set; }
    }

    public Background backgroundImage { get; set; }
    public List<DrawableElement> DrawableImages { get; set; }
}
