// Stand-in for the content hosts' pictures (flash screens, backgrounds, icons, product photos):
// a valid PNG of one colour, of the asked size.
using System;
using System.Collections.Concurrent;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace Server
{
	public static class Png
	{
		static readonly ConcurrentDictionary<string, byte[]> cache = new ConcurrentDictionary<string, byte[]>();
		static readonly uint[] crcTable = new uint[256];

		static Png()
		{
			for (uint n = 0; n < 256; n++)
			{
				uint c = n;
				for (int k = 0; k < 8; k++)
					c = (c & 1) != 0 ? 0xEDB88320u ^ (c >> 1) : c >> 1;
				crcTable[n] = c;
			}
		}

		/// <summary>A w x h picture in the colour "#RRGGBB".</summary>
		public static byte[] Solid(int w, int h, string color) => cache.GetOrAdd(w + "x" + h + color, _ =>
		{
			int rgb = Convert.ToInt32(color.TrimStart('#').Substring(0, 6), 16);
			byte[] row = new byte[1 + w * 3];
			for (int x = 0; x < w; x++)
			{
				row[1 + x * 3] = (byte)(rgb >> 16);
				row[2 + x * 3] = (byte)(rgb >> 8);
				row[3 + x * 3] = (byte)rgb;
			}
			var pixels = new MemoryStream();
			using (var z = new ZLibStream(pixels, CompressionLevel.Optimal, true))
				for (int y = 0; y < h; y++)
					z.Write(row, 0, row.Length);

			var png = new MemoryStream();
			png.Write(new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x0D, 0x0A, 0x1A, 0x0A });
			var header = new MemoryStream();
			WriteInt(header, w);
			WriteInt(header, h);
			header.Write(new byte[] { 8, 2, 0, 0, 0 }); // 8 bits, RGB
			Chunk(png, "IHDR", header.ToArray());
			Chunk(png, "IDAT", pixels.ToArray());
			Chunk(png, "IEND", new byte[0]);
			return png.ToArray();
		});

		static void Chunk(Stream s, string type, byte[] body)
		{
			WriteInt(s, body.Length);
			byte[] typeAndBody = new byte[4 + body.Length];
			Encoding.ASCII.GetBytes(type).CopyTo(typeAndBody, 0);
			body.CopyTo(typeAndBody, 4);
			s.Write(typeAndBody);
			uint crc = 0xFFFFFFFFu;
			foreach (byte b in typeAndBody)
				crc = crcTable[(crc ^ b) & 0xFF] ^ (crc >> 8);
			WriteInt(s, (int)(crc ^ 0xFFFFFFFFu));
		}

		static void WriteInt(Stream s, int v) =>
			s.Write(new[] { (byte)(v >> 24), (byte)(v >> 16), (byte)(v >> 8), (byte)v });
	}
}
