// Stand-in for the Unity engine: Texture2D, a texture whose pixels are kept in memory (rows bottom to top, as the engine's).
using System;

namespace UnityEngine
{
	public class Texture2D : Texture
	{
		Color[] pixels;

		public Texture2D(int width, int height) : this(width, height, TextureFormat.RGBA32, true) { }

		public Texture2D(int width, int height, TextureFormat textureFormat, bool mipChain)
		{
			Resize(width, height);
		}

		void Resize(int w, int h)
		{
			width = w;
			height = h;
			pixels = new Color[w * h];
		}

		public Color[] GetPixels() { return (Color[])pixels.Clone(); }

		public Color[] GetPixels(int miplevel) { return GetPixels(); }

		public Color[] GetPixels(int x, int y, int blockWidth, int blockHeight)
		{
			if (x < 0 || y < 0 || blockWidth < 0 || blockHeight < 0 || x + blockWidth > width || y + blockHeight > height)
				throw new ArgumentException("Texture rectangle is out of bounds");
			Color[] block = new Color[blockWidth * blockHeight];
			for (int row = 0; row < blockHeight; row++)
				Array.Copy(pixels, (y + row) * width + x, block, row * blockWidth, blockWidth);
			return block;
		}

		public void SetPixels(Color[] colors) { SetPixels(colors, 0); }

		public void SetPixels(Color[] colors, int miplevel)
		{
			if (colors == null || colors.Length < pixels.Length)
				throw new ArgumentException("Array size must be at least width*height");
			Array.Copy(colors, pixels, pixels.Length);
		}

		// Nothing to upload: the pixels are already where GetPixels reads them.
		public void Apply() { }

		// There is no screen to read from: the pixels are left as they are.
		public void ReadPixels(Rect source, int destX, int destY) { }

		public byte[] EncodeToPNG() { return PngCodec.Encode(width, height, pixels); }

		// No JPEG encoder here: the bytes are a PNG, which LoadImage reads back like the engine would.
		public byte[] EncodeToJPG() { return EncodeToPNG(); }

		public bool LoadImage(byte[] data)
		{
			int w, h;
			Color[] decoded = PngCodec.Decode(data, out w, out h);
			if (decoded == null) return false;
			Resize(w, h);
			pixels = decoded;
			return true;
		}
	}
}
