// Stand-in for the Unity engine: the PNG writing and reading behind Texture2D.EncodeToPNG and LoadImage (8-bit RGB/RGBA).
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace UnityEngine
{
	internal static class PngCodec
	{
		static readonly byte[] Signature = { 137, 80, 78, 71, 13, 10, 26, 10 };

		public static byte[] Encode(int width, int height, Color[] pixels)
		{
			byte[] raw = new byte[height * (width * 4 + 1)];
			int o = 0;
			for (int row = height - 1; row >= 0; row--)
			{
				raw[o++] = 0;
				for (int x = 0; x < width; x++)
				{
					Color32 c = pixels[row * width + x];
					raw[o++] = c.r; raw[o++] = c.g; raw[o++] = c.b; raw[o++] = c.a;
				}
			}
			MemoryStream z = new MemoryStream();
			using (ZLibStream zs = new ZLibStream(z, CompressionLevel.Optimal, true)) zs.Write(raw, 0, raw.Length);

			MemoryStream png = new MemoryStream();
			png.Write(Signature, 0, Signature.Length);
			byte[] ihdr = new byte[13];
			WriteInt(ihdr, 0, width);
			WriteInt(ihdr, 4, height);
			ihdr[8] = 8; ihdr[9] = 6;
			WriteChunk(png, "IHDR", ihdr);
			WriteChunk(png, "IDAT", z.ToArray());
			WriteChunk(png, "IEND", new byte[0]);
			return png.ToArray();
		}

		// Returns null when the bytes are not an 8-bit RGB or RGBA PNG.
		public static Color[] Decode(byte[] data, out int width, out int height)
		{
			width = 0; height = 0;
			if (data == null || data.Length < 8) return null;
			for (int i = 0; i < 8; i++) if (data[i] != Signature[i]) return null;
			int channels = 0;
			MemoryStream idat = new MemoryStream();
			int p = 8;
			while (p + 8 <= data.Length)
			{
				int len = ReadInt(data, p);
				string type = Encoding.ASCII.GetString(data, p + 4, 4);
				if (len < 0 || p + 12 + len > data.Length) return null;
				if (type == "IHDR")
				{
					width = ReadInt(data, p + 8);
					height = ReadInt(data, p + 12);
					// This also gives null for interlaced PNGs and, by the checks below, for
					// grayscale, palette and 16-bit ones, all of which Unity's LoadImage reads.
					if (data[p + 16] != 8 || data[p + 20] != 0) return null;
					channels = data[p + 17] == 6 ? 4 : data[p + 17] == 2 ? 3 : 0;
					if (channels == 0) return null;
				}
				else if (type == "IDAT") idat.Write(data, p + 8, len);
				else if (type == "IEND") break;
				p += 12 + len;
			}
			if (channels == 0 || width <= 0 || height <= 0) return null;

			int stride = width * channels;
			byte[] raw = new byte[height * (stride + 1)];
			try
			{
				idat.Position = 0;
				using (ZLibStream zs = new ZLibStream(idat, CompressionMode.Decompress)) zs.ReadExactly(raw, 0, raw.Length);
			}
			catch (Exception) { return null; }

			byte[] prev = new byte[stride];
			byte[] cur = new byte[stride];
			Color[] pixels = new Color[width * height];
			for (int row = 0; row < height; row++)
			{
				int f = raw[row * (stride + 1)];
				Array.Copy(raw, row * (stride + 1) + 1, cur, 0, stride);
				for (int i = 0; i < stride; i++)
				{
					int a = i >= channels ? cur[i - channels] : 0;
					int b = prev[i];
					int c = i >= channels ? prev[i - channels] : 0;
					int add = f == 1 ? a : f == 2 ? b : f == 3 ? (a + b) / 2 : f == 4 ? Paeth(a, b, c) : 0;
					cur[i] = (byte)(cur[i] + add);
				}
				int target = (height - 1 - row) * width;
				for (int x = 0; x < width; x++)
				{
					int q = x * channels;
					pixels[target + x] = new Color32(cur[q], cur[q + 1], cur[q + 2], channels == 4 ? cur[q + 3] : (byte)255);
				}
				byte[] t = prev; prev = cur; cur = t;
			}
			return pixels;
		}

		static int Paeth(int a, int b, int c)
		{
			int p = a + b - c, pa = Math.Abs(p - a), pb = Math.Abs(p - b), pc = Math.Abs(p - c);
			return pa <= pb && pa <= pc ? a : pb <= pc ? b : c;
		}

		static void WriteChunk(Stream s, string type, byte[] body)
		{
			byte[] head = new byte[8];
			WriteInt(head, 0, body.Length);
			Encoding.ASCII.GetBytes(type, 0, 4, head, 4);
			s.Write(head, 0, 8);
			s.Write(body, 0, body.Length);
			uint crc = Crc(0xFFFFFFFFu, head, 4, 4);
			crc = Crc(crc, body, 0, body.Length) ^ 0xFFFFFFFFu;
			byte[] tail = new byte[4];
			WriteInt(tail, 0, (int)crc);
			s.Write(tail, 0, 4);
		}

		static uint Crc(uint crc, byte[] buf, int start, int count)
		{
			for (int i = start; i < start + count; i++)
			{
				crc ^= buf[i];
				for (int k = 0; k < 8; k++) crc = (crc & 1) != 0 ? 0xEDB88320u ^ (crc >> 1) : crc >> 1;
			}
			return crc;
		}

		static void WriteInt(byte[] b, int o, int v) { b[o] = (byte)(v >> 24); b[o + 1] = (byte)(v >> 16); b[o + 2] = (byte)(v >> 8); b[o + 3] = (byte)v; }

		static int ReadInt(byte[] b, int o) { return (b[o] << 24) | (b[o + 1] << 16) | (b[o + 2] << 8) | b[o + 3]; }
	}
}
